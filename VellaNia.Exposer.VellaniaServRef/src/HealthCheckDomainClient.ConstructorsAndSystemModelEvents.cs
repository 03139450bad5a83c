/*
 * Gives callers a WCF client proxy for the IHealthCheckDomain contract. The constructors choose
 * how the channel's binding and address are found, and the events let code subscribe to completion
 * notifications for asynchronous calls. Every constructor only forwards its arguments to
 * System.ServiceModel.ClientBase, which owns the channel and the configuration lookup. Each event
 * keeps its subscribers in one private delegate field and changes that field only while holding a
 * lock on the client instance, so adds and removes made from several threads do not lose each
 * other's handlers. All the accessors follow one pattern and differ only in field name and event
 * argument type.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Uses ClientBase's default lookup, which picks the one client endpoint in configuration
        /// whose contract is IHealthCheckDomain. If configuration has no such endpoint, or more
        /// than one, ClientBase throws InvalidOperationException during construction.
        /// </summary>
        public HealthCheckDomainClient() {
        }

        /// <summary>
        /// Selects the endpoint element whose name matches endpointConfigurationName. With two
        /// endpoints named, for example, primary and backup, passing backup uses that element's
        /// binding and address. A name with no matching element makes ClientBase throw.
        /// </summary>
        public HealthCheckDomainClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Takes the binding and behaviours from the named configuration element but replaces its
        /// address with remoteAddress. The string becomes an EndpointAddress, so it must be an
        /// absolute URI or construction fails.
        /// </summary>
        public HealthCheckDomainClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Works like the string overload, for callers that already hold an EndpointAddress, which
        /// can also carry identity or headers that a plain URI string cannot.
        /// </summary>
        public HealthCheckDomainClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Uses the binding and address exactly as given and reads no endpoint configuration. This
        /// is the overload for an application that has no client endpoint section at all.
        /// </summary>
        public HealthCheckDomainClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Handlers receive AsyncCompletedEventArgs, which carries Error, Cancelled and UserState
        /// but no result value. A handler learns only whether the call failed or was cancelled.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendSystemModelGISUpdateAlertEmailCompleted {
            add {
                // The lock makes reading the field and writing the combined delegate a single
                // step. Without it, two threads adding at once could both read the same old list,
                // and one handler would be lost. Because the lock object is the client itself, any
                // other code that locks on this client instance waits on the same monitor.
                lock (this) {
                    // The null check is only a shortcut, because Delegate.Combine with a null
                    // first argument already returns the second, so both branches give the same
                    // result. Adding a null handler leaves the field unchanged either way.
                    if ((this.sendSystemModelGISUpdateAlertEmailCompleted == null)) {
                        this.sendSystemModelGISUpdateAlertEmailCompleted = value;
                    }
                    else {
                        // Combine builds a new delegate whose invocation list is the old list
                        // followed by value, and the old delegate object is left unchanged. Code
                        // that copied the field before this line keeps the old set. Adding the
                        // same handler twice puts it in the list twice, so it runs twice.
                        this.sendSystemModelGISUpdateAlertEmailCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.sendSystemModelGISUpdateAlertEmailCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Delegate.Remove drops the last occurrence of value from the list and returns
                    // the field unchanged if value was never added. Removing the only handler sets
                    // the field back to null, so the field is null whenever there are no
                    // subscribers.
                    this.sendSystemModelGISUpdateAlertEmailCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.sendSystemModelGISUpdateAlertEmailCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetReferenceBindingsCompletedEventArgs rather than the plain
        /// AsyncCompletedEventArgs. The add and remove bodies repeat the lock, combine and remove
        /// steps described for SendSystemModelGISUpdateAlertEmailCompleted.
        /// </summary>
        public event System.EventHandler<GetReferenceBindingsCompletedEventArgs> GetReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.getReferenceBindingsCompleted == null)) {
                        this.getReferenceBindingsCompleted = value;
                    }
                    else {
                        this.getReferenceBindingsCompleted = ((System.EventHandler<GetReferenceBindingsCompletedEventArgs>)(System.Delegate.Combine(this.getReferenceBindingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Each Remove takes out only one occurrence, so a handler added twice must be
                    // removed twice. For example, add h, add h, remove h leaves a list holding one
                    // h, which still runs.
                    this.getReferenceBindingsCompleted = ((System.EventHandler<GetReferenceBindingsCompletedEventArgs>)(System.Delegate.Remove(this.getReferenceBindingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Like the delete and clear events below that also use AsyncCompletedEventArgs,
        /// subscribers here get no result object. Error being non-null is the only sign that the
        /// call failed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.saveReferenceBindingsCompleted == null)) {
                        this.saveReferenceBindingsCompleted = value;
                    }
                    else {
                        this.saveReferenceBindingsCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.saveReferenceBindingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.saveReferenceBindingsCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.saveReferenceBindingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// This event has its own field, separate from the get and save reference-binding events.
        /// Unsubscribing here does not affect handlers attached to GetReferenceBindingsCompleted or
        /// SaveReferenceBindingsCompleted.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.deleteReferenceBindingsCompleted == null)) {
                        this.deleteReferenceBindingsCompleted = value;
                    }
                    else {
                        this.deleteReferenceBindingsCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.deleteReferenceBindingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.deleteReferenceBindingsCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.deleteReferenceBindingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Every event on this client locks the same object, so an add on one event briefly blocks
        /// an add or remove on any other. The locked sections only read and write one field, so the
        /// waits are short.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSystemModelVoltageLayerBindingCompleted {
            add {
                lock (this) {
                    if ((this.deleteSystemModelVoltageLayerBindingCompleted == null)) {
                        this.deleteSystemModelVoltageLayerBindingCompleted = value;
                    }
                    else {
                        this.deleteSystemModelVoltageLayerBindingCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.deleteSystemModelVoltageLayerBindingCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.deleteSystemModelVoltageLayerBindingCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.deleteSystemModelVoltageLayerBindingCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Unlike the delete event just above, handlers here must match
        /// SaveSystemModelVoltageLayerBindingCompletedEventArgs, not AsyncCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs> SaveSystemModelVoltageLayerBindingCompleted {
            add {
                lock (this) {
                    if ((this.saveSystemModelVoltageLayerBindingCompleted == null)) {
                        this.saveSystemModelVoltageLayerBindingCompleted = value;
                    }
                    else {
                        this.saveSystemModelVoltageLayerBindingCompleted = ((System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs>)(System.Delegate.Combine(this.saveSystemModelVoltageLayerBindingCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.saveSystemModelVoltageLayerBindingCompleted = ((System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs>)(System.Delegate.Remove(this.saveSystemModelVoltageLayerBindingCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Subscribers receive only AsyncCompletedEventArgs. UserState is the only field that can
        /// tell overlapping calls apart when they share these handlers.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearSystemModelUpdatesCompleted {
            add {
                lock (this) {
                    if ((this.clearSystemModelUpdatesCompleted == null)) {
                        this.clearSystemModelUpdatesCompleted = value;
                    }
                    else {
                        this.clearSystemModelUpdatesCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.clearSystemModelUpdatesCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.clearSystemModelUpdatesCompleted = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.clearSystemModelUpdatesCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetTransformerImportTermsCompletedEventArgs. The accessors follow the
        /// same locked pattern as the events above.
        /// </summary>
        public event System.EventHandler<GetTransformerImportTermsCompletedEventArgs> GetTransformerImportTermsCompleted {
            add {
                lock (this) {
                    if ((this.getTransformerImportTermsCompleted == null)) {
                        this.getTransformerImportTermsCompleted = value;
                    }
                    else {
                        this.getTransformerImportTermsCompleted = ((System.EventHandler<GetTransformerImportTermsCompletedEventArgs>)(System.Delegate.Combine(this.getTransformerImportTermsCompleted, value)));
                    }
                }
            }
            // Removing a handler from an event with no subscribers is harmless, because
            // Delegate.Remove with a null source returns null and the field stays null.
            remove {
                lock (this) {
                    this.getTransformerImportTermsCompleted = ((System.EventHandler<GetTransformerImportTermsCompletedEventArgs>)(System.Delegate.Remove(this.getTransformerImportTermsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Subscription order is invocation order. The handler added first sits first in the list
        /// that Combine builds.
        /// </summary>
        public event System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs> GetPendingSystemLineUpdatesCompleted {
            add {
                lock (this) {
                    if ((this.getPendingSystemLineUpdatesCompleted == null)) {
                        this.getPendingSystemLineUpdatesCompleted = value;
                    }
                    else {
                        this.getPendingSystemLineUpdatesCompleted = ((System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs>)(System.Delegate.Combine(this.getPendingSystemLineUpdatesCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Remove matches delegates by target and method. A new delegate made from the
                    // same instance method on the same object removes the earlier one, but a
                    // lambda written out a second time is a different method and removes nothing.
                    this.getPendingSystemLineUpdatesCompleted = ((System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs>)(System.Delegate.Remove(this.getPendingSystemLineUpdatesCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetAssetUpdatesForReportCompletedEventArgs. As elsewhere, the field
        /// holds either null or a delegate with at least one entry.
        /// </summary>
        public event System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs> GetAssetUpdatesForReportCompleted {
            add {
                lock (this) {
                    if ((this.getAssetUpdatesForReportCompleted == null)) {
                        this.getAssetUpdatesForReportCompleted = value;
                    }
                    else {
                        // The cast is needed because Delegate.Combine returns System.Delegate. It
                        // cannot fail here, since both operands are
                        // EventHandler<GetAssetUpdatesForReportCompletedEventArgs>.
                        this.getAssetUpdatesForReportCompleted = ((System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs>)(System.Delegate.Combine(this.getAssetUpdatesForReportCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getAssetUpdatesForReportCompleted = ((System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs>)(System.Delegate.Remove(this.getAssetUpdatesForReportCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetAssetImportErrorsForReportCompletedEventArgs. This event is
        /// independent of the asset-updates event above, and each has its own field.
        /// </summary>
        public event System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs> GetAssetImportErrorsForReportCompleted {
            add {
                lock (this) {
                    if ((this.getAssetImportErrorsForReportCompleted == null)) {
                        this.getAssetImportErrorsForReportCompleted = value;
                    }
                    else {
                        this.getAssetImportErrorsForReportCompleted = ((System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs>)(System.Delegate.Combine(this.getAssetImportErrorsForReportCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // If value is itself a multicast delegate, Remove takes it out only when its
                    // whole list appears as an unbroken run in the field's list. Otherwise the
                    // field is left unchanged.
                    this.getAssetImportErrorsForReportCompleted = ((System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs>)(System.Delegate.Remove(this.getAssetImportErrorsForReportCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetSystemLoadDateFromFormDataCompletedEventArgs. The accessors follow
        /// the same locked combine-and-remove pattern.
        /// </summary>
        public event System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs> GetSystemLoadDateFromFormDataCompleted {
            add {
                lock (this) {
                    if ((this.getSystemLoadDateFromFormDataCompleted == null)) {
                        // Assigning inside the lock, even for the first subscriber, means any
                        // other thread that takes the same lock sees the new value. A concurrent
                        // remove therefore cannot overwrite it with a stale null.
                        this.getSystemLoadDateFromFormDataCompleted = value;
                    }
                    else {
                        this.getSystemLoadDateFromFormDataCompleted = ((System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs>)(System.Delegate.Combine(this.getSystemLoadDateFromFormDataCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getSystemLoadDateFromFormDataCompleted = ((System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs>)(System.Delegate.Remove(this.getSystemLoadDateFromFormDataCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetBoundaryMeterReadingsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs> GetBoundaryMeterReadingsCompleted {
            add {
                lock (this) {
                    if ((this.getBoundaryMeterReadingsCompleted == null)) {
                        this.getBoundaryMeterReadingsCompleted = value;
                    }
                    else {
                        // Delegate lists are immutable, so this line replaces the whole field
                        // instead of appending in place. Any snapshot a reader took earlier stays
                        // valid.
                        this.getBoundaryMeterReadingsCompleted = ((System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs>)(System.Delegate.Combine(this.getBoundaryMeterReadingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getBoundaryMeterReadingsCompleted = ((System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs>)(System.Delegate.Remove(this.getBoundaryMeterReadingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetLineMonitorReadingsCompletedEventArgs. Adding and removing follow
        /// the same steps as every other event here.
        /// </summary>
        public event System.EventHandler<GetLineMonitorReadingsCompletedEventArgs> GetLineMonitorReadingsCompleted {
            add {
                lock (this) {
                    if ((this.getLineMonitorReadingsCompleted == null)) {
                        this.getLineMonitorReadingsCompleted = value;
                    }
                    else {
                        this.getLineMonitorReadingsCompleted = ((System.EventHandler<GetLineMonitorReadingsCompletedEventArgs>)(System.Delegate.Combine(this.getLineMonitorReadingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getLineMonitorReadingsCompleted = ((System.EventHandler<GetLineMonitorReadingsCompletedEventArgs>)(System.Delegate.Remove(this.getLineMonitorReadingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetTransformerLoadReadingsCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs> GetTransformerLoadReadingsCompleted {
            add {
                lock (this) {
                    if ((this.getTransformerLoadReadingsCompleted == null)) {
                        this.getTransformerLoadReadingsCompleted = value;
                    }
                    else {
                        this.getTransformerLoadReadingsCompleted = ((System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs>)(System.Delegate.Combine(this.getTransformerLoadReadingsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Removing one of several handlers leaves the others in their original order.
                    // For example, removing b from a, b, c gives a, c.
                    this.getTransformerLoadReadingsCompleted = ((System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs>)(System.Delegate.Remove(this.getTransformerLoadReadingsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetMaxTXLoadDateCompletedEventArgs. The field is guarded by the same
        /// lock on the client instance.
        /// </summary>
        public event System.EventHandler<GetMaxTXLoadDateCompletedEventArgs> GetMaxTXLoadDateCompleted {
            add {
                lock (this) {
                    if ((this.getMaxTXLoadDateCompleted == null)) {
                        this.getMaxTXLoadDateCompleted = value;
                    }
                    else {
                        this.getMaxTXLoadDateCompleted = ((System.EventHandler<GetMaxTXLoadDateCompletedEventArgs>)(System.Delegate.Combine(this.getMaxTXLoadDateCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getMaxTXLoadDateCompleted = ((System.EventHandler<GetMaxTXLoadDateCompletedEventArgs>)(System.Delegate.Remove(this.getMaxTXLoadDateCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetProposedOutageMetersCompletedEventArgs.
        /// </summary>
        public event System.EventHandler<GetProposedOutageMetersCompletedEventArgs> GetProposedOutageMetersCompleted {
            add {
                lock (this) {
                    if ((this.getProposedOutageMetersCompleted == null)) {
                        this.getProposedOutageMetersCompleted = value;
                    }
                    else {
                        // Combining with a value that is itself multicast appends its whole list.
                        // For example, a field holding a, combined with a value holding b and c,
                        // gives a, b, c.
                        this.getProposedOutageMetersCompleted = ((System.EventHandler<GetProposedOutageMetersCompletedEventArgs>)(System.Delegate.Combine(this.getProposedOutageMetersCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getProposedOutageMetersCompleted = ((System.EventHandler<GetProposedOutageMetersCompletedEventArgs>)(System.Delegate.Remove(this.getProposedOutageMetersCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetMetersRestoredPendingConfirmationCompletedEventArgs. The accessors
        /// repeat the pattern above without change.
        /// </summary>
        public event System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs> GetMetersRestoredPendingConfirmationCompleted {
            add {
                lock (this) {
                    if ((this.getMetersRestoredPendingConfirmationCompleted == null)) {
                        this.getMetersRestoredPendingConfirmationCompleted = value;
                    }
                    else {
                        this.getMetersRestoredPendingConfirmationCompleted = ((System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs>)(System.Delegate.Combine(this.getMetersRestoredPendingConfirmationCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getMetersRestoredPendingConfirmationCompleted = ((System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs>)(System.Delegate.Remove(this.getMetersRestoredPendingConfirmationCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take GetActiveEblastEmailListsCompletedEventArgs. This event is separate
        /// from the update event that follows, so a handler attached to one does not receive the
        /// other's notifications.
        /// </summary>
        public event System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs> GetActiveEblastEmailListsCompleted {
            add {
                lock (this) {
                    if ((this.getActiveEblastEmailListsCompleted == null)) {
                        this.getActiveEblastEmailListsCompleted = value;
                    }
                    else {
                        this.getActiveEblastEmailListsCompleted = ((System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Combine(this.getActiveEblastEmailListsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.getActiveEblastEmailListsCompleted = ((System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Remove(this.getActiveEblastEmailListsCompleted, value)));
                }
            }
        }

        /// <summary>
        /// Handlers must take UpdateActiveEblastEmailListsCompletedEventArgs. Like every event on
        /// this client, its subscriber list is kept in one field that is changed only under the
        /// lock on the client instance.
        /// </summary>
        public event System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs> UpdateActiveEblastEmailListsCompleted {
            add {
                lock (this) {
                    if ((this.updateActiveEblastEmailListsCompleted == null)) {
                        this.updateActiveEblastEmailListsCompleted = value;
                    }
                    else {
                        this.updateActiveEblastEmailListsCompleted = ((System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Combine(this.updateActiveEblastEmailListsCompleted, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Once the last handler is removed the field returns to null, and the next add
                    // takes the null branch again.
                    this.updateActiveEblastEmailListsCompleted = ((System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Remove(this.updateActiveEblastEmailListsCompleted, value)));
                }
            }
        }
    }
}
