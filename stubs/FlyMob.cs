// Stands in for the FlyMob SDK's interstitial advert: no network and no advert, it only tells its listeners.
using System.Collections.Generic;

public interface IFlyMobInterstitialListener
{
    void FlyMobInterstitialLoaded();
    void FlyMobInterstitialFailed();
    void FlyMobInterstitialShown();
    void FlyMobInterstitialClicked();
    void FlyMobInterstitialClosed();
    void FlyMobInterstitialExpired();
}

public class FlyMobInterstitial
{
    public List<IFlyMobInterstitialListener> listeners = new List<IFlyMobInterstitialListener>();

    // The zone only names the advert to fetch; with no network it is not kept.
    public FlyMobInterstitial(int zoneId)
    {
    }

    public void AddListener(IFlyMobInterstitialListener listener)
    {
        listeners.Add(listener);
    }

    public void Load()
    {
        foreach (IFlyMobInterstitialListener listener in listeners)
        {
            listener.FlyMobInterstitialLoaded();
        }
    }

    public void Show()
    {
        foreach (IFlyMobInterstitialListener listener in listeners)
        {
            listener.FlyMobInterstitialShown();
        }
    }
}
