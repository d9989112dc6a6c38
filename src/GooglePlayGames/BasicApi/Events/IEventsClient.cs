/*
 * Events client contract: fetch all events or one by ID from a chosen DataSource, with results
 * passed to a callback alongside a ResponseStatus, and increment an event by a step count.
 */
using GooglePlayGames.BasicApi;
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source,
                                              Action<ResponseStatus, List<IEvent>> callback);

        void FetchEvent(DataSource source, String eventId,
                                          Action<ResponseStatus, IEvent> callback);

        void IncrementEvent(String eventId, uint stepsToIncrement);
    }
}
