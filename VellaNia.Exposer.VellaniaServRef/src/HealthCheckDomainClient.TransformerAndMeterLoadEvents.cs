/*
 * Exposes the client's completion events, each with hand-written add and remove accessors that
 * pass a delegate field by reference to one of two shared generic helpers. The helpers replace the
 * field's invocation list with a compare-and-swap retry loop rather than a lock. This means
 * threads subscribing and unsubscribing at the same time cannot overwrite one another's changes.
 * Raising these events reads the same fields, and this file does not show that part.
 */
using System;
using System.Threading;

namespace VellaNia.Exposer.VellaniaServRef
{
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain
    {
        public event EventHandler<GetTransformerLoadStatsByDateCompletedEventArgs> GetTransformerLoadStatsByDateCompleted
        {
            // The field is passed by ref so the helper can swap it in place. Every event in this
            // file follows the same add and remove pattern with its own field.
            add { AddCompletedHandler(ref lt, value); }
            // Unsubscribing a handler that was never added leaves the field as it was, because
            // Delegate.Remove returns the list unchanged when value is not in it.
            remove { RemoveCompletedHandler(ref lt, value); }
        }

        public event EventHandler<GetTransformerLoadStatsForRealtimeCompletedEventArgs> GetTransformerLoadStatsForRealtimeCompleted
        {
            add { AddCompletedHandler(ref lu, value); }
            remove { RemoveCompletedHandler(ref lu, value); }
        }

        public event EventHandler<GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompletedEventArgs> GetMeterVoltageMapDataByDateAndGeoBoundsAndPercentageCompleted
        {
            add { AddCompletedHandler(ref lv, value); }
            remove { RemoveCompletedHandler(ref lv, value); }
        }

        public event EventHandler<GetMeterVoltageStatsByDateCompletedEventArgs> GetMeterVoltageStatsByDateCompleted
        {
            add { AddCompletedHandler(ref lw, value); }
            remove { RemoveCompletedHandler(ref lw, value); }
        }

        public event EventHandler<CustomerLookupCompletedEventArgs> CustomerLookupCompleted
        {
            add { AddCompletedHandler(ref lx, value); }
            remove { RemoveCompletedHandler(ref lx, value); }
        }

        public event EventHandler<GetBoundaryMeterMapDataCompletedEventArgs> GetBoundaryMeterMapDataCompleted
        {
            add { AddCompletedHandler(ref ly, value); }
            remove { RemoveCompletedHandler(ref ly, value); }
        }

        public event EventHandler<GetNumberOfOutagesCompletedEventArgs> GetNumberOfOutagesCompleted
        {
            add { AddCompletedHandler(ref lz, value); }
            remove { RemoveCompletedHandler(ref lz, value); }
        }

        public event EventHandler<GetMeterLoadedStatisticsCompletedEventArgs> GetMeterLoadedStatisticsCompleted
        {
            add { AddCompletedHandler(ref ma, value); }
            remove { RemoveCompletedHandler(ref ma, value); }
        }

        public event EventHandler<GetOverloadedTransformersCompletedEventArgs> GetOverloadedTransformersCompleted
        {
            add { AddCompletedHandler(ref mb, value); }
            remove { RemoveCompletedHandler(ref mb, value); }
        }

        public event EventHandler<GetTransformersLoadsCompletedEventArgs> GetTransformersLoadsCompleted
        {
            add { AddCompletedHandler(ref mc, value); }
            remove { RemoveCompletedHandler(ref mc, value); }
        }

        public event EventHandler<GetTransformersCompletedEventArgs> GetTransformersCompleted
        {
            add { AddCompletedHandler(ref md, value); }
            remove { RemoveCompletedHandler(ref md, value); }
        }

        public event EventHandler<GetTransformerLoadsCompletedEventArgs> GetTransformerLoadsCompleted
        {
            add { AddCompletedHandler(ref me, value); }
            remove { RemoveCompletedHandler(ref me, value); }
        }

        public event EventHandler<GetAllTransformerLoadsCompletedEventArgs> GetAllTransformerLoadsCompleted
        {
            add { AddCompletedHandler(ref mf, value); }
            remove { RemoveCompletedHandler(ref mf, value); }
        }

        public event EventHandler<GetAllTransformerMinMaxLoadsCompletedEventArgs> GetAllTransformerMinMaxLoadsCompleted
        {
            add { AddCompletedHandler(ref mg, value); }
            remove { RemoveCompletedHandler(ref mg, value); }
        }

        public event EventHandler<GetMeterLoadCompletedEventArgs> GetMeterLoadCompleted
        {
            add { AddCompletedHandler(ref mh, value); }
            remove { RemoveCompletedHandler(ref mh, value); }
        }

        public event EventHandler<GetMeterLoadByTransformerIDCompletedEventArgs> GetMeterLoadByTransformerIDCompleted
        {
            add { AddCompletedHandler(ref mi, value); }
            remove { RemoveCompletedHandler(ref mi, value); }
        }

        public event EventHandler<GetTransformerDetailsCompletedEventArgs> GetTransformerDetailsCompleted
        {
            add { AddCompletedHandler(ref mj, value); }
            remove { RemoveCompletedHandler(ref mj, value); }
        }

        public event EventHandler<GetMetersOutsideVoltageThresholdCompletedEventArgs> GetMetersOutsideVoltageThresholdCompleted
        {
            add { AddCompletedHandler(ref mk, value); }
            remove { RemoveCompletedHandler(ref mk, value); }
        }

        public event EventHandler<GetMeterVoltageCompletedEventArgs> GetMeterVoltageCompleted
        {
            add { AddCompletedHandler(ref ml, value); }
            remove { RemoveCompletedHandler(ref ml, value); }
        }

        public event EventHandler<GetMeterDetailsCompletedEventArgs> GetMeterDetailsCompleted
        {
            add { AddCompletedHandler(ref mm, value); }
            remove { RemoveCompletedHandler(ref mm, value); }
        }

        /// <summary>
        /// The last event uses the same accessor pattern, so every event here gets the same
        /// thread-safe subscription behaviour.
        /// </summary>
        public event EventHandler<GetCDRMeterCompletedEventArgs> GetCDRMeterCompleted
        {
            add { AddCompletedHandler(ref mn, value); }
            remove { RemoveCompletedHandler(ref mn, value); }
        }

        /// <summary>
        /// Atomically adds a handler to the given event backing field.
        /// </summary>
        private static void AddCompletedHandler<T>(ref EventHandler<T> handler, EventHandler<T> value)
        {
            // Takes one snapshot before the loop. Each later pass reuses the value CompareExchange
            // saw, so the field is not re-read separately.
            EventHandler<T> current = handler;
            EventHandler<T> previous;
            do
            {
                previous = current;
                // Combine builds a new delegate and never changes previous, so a failed swap loses
                // nothing. A null previous yields value alone, and a null value yields previous.
                // Adding the same handler twice gives a list that invokes it twice.
                EventHandler<T> combined = (EventHandler<T>)Delegate.Combine(previous, value);
                // The write happens only if the field still holds previous, and the call returns
                // whatever it found. For example, thread A snapshots null while thread B stores
                // h1. A's exchange then finds h1, which is not null, so nothing is written and the
                // loop runs again, this time combining h1 with A's handler.
                current = Interlocked.CompareExchange(ref handler, combined, previous);
            } while (current != previous);
        }

        /// <summary>
        /// Atomically removes a handler from the given event backing field.
        /// </summary>
        private static void RemoveCompletedHandler<T>(ref EventHandler<T> handler, EventHandler<T> value)
        {
            // Takes the same single snapshot as the add helper, and every retry reuses the value
            // the failed exchange returned.
            EventHandler<T> current = handler;
            EventHandler<T> previous;
            do
            {
                previous = current;
                // Remove takes out the last occurrence of value's invocation list. If that leaves
                // nothing, the result is null. For example, with h1 then h2 subscribed, removing
                // h2 leaves h1, and removing h1 next leaves null.
                EventHandler<T> remaining = (EventHandler<T>)Delegate.Remove(previous, value);
                // This is the same conditional swap as in adding. A concurrent change to the field
                // makes current differ from previous, and the removal is then recomputed against
                // the newer list.
                current = Interlocked.CompareExchange(ref handler, remaining, previous);
            } while (current != previous);
        }
    }
}
