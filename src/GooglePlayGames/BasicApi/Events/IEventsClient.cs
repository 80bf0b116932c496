/*
 * Event client contract: fetch one event or all events from a chosen DataSource, each answered
 * through a callback with a ResponseStatus, and increment an event by unsigned steps.
 */
using System;
using System.Collections.Generic;


namespace GooglePlayGames.BasicApi.Events {
    public interface IEventsClient
    {
        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);
        
        void FetchAllEvents(DataSource source,
            Action<ResponseStatus, List<IEvent>> callback);

        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
