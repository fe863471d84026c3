/*
 * Component holding ad lifecycle handlers for loading, load failure, opening, leaving the app,
 * closing and closed, each with an empty body.
 */
using UnityEngine;

public class AdEventBehaviour : MonoBehaviour
{
    private void OnAdLoaded()
    {   
    }

    private void OnAdFailedToLoad(object errorMessage)
    {
    }

    private void OnAdOpened()
    {
    }

    private void OnAdLeftApplication()
    {
    }

    private void OnAdClosing()
    {
    }

    private void OnAdClosed()
    {
    }
}
