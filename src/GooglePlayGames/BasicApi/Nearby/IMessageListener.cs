/*
 * Receives byte messages from remote endpoints with a reliability flag, and disconnect notices by
 * endpoint ID.
 */
using System;

namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IMessageListener
    {
        void OnMessageReceived(String remoteEndpointId, byte[] data, bool isReliableMessage);

        void OnRemoteEndpointDisconnected(String remoteEndpointId);
    }
}
