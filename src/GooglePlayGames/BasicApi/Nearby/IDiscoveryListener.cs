/*
 * Notified when a nearby endpoint is discovered and when a found endpoint ID is lost.
 */
using System;

namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        void OnEndpointLost(String lostEndpointId);
    }
}
