namespace VellaNia.Exposer.VellaniaServRef {
    
    
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        
        /// <summary>
        /// Reads the binding and address from the application configuration file, so that file must
        /// contain a client endpoint for this contract.
        /// </summary>
        public HealthCheckDomainClient() {
        }

        /// <summary>
        /// The name must match the name of a client endpoint element in configuration; if no
        /// element matches, ClientBase throws InvalidOperationException when it builds the channel
        /// factory.
        /// </summary>
        public HealthCheckDomainClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// The string replaces the configured address and is parsed as a URI, so a value that is
        /// not a well-formed absolute URI fails here rather than at the first call.
        /// </summary>
        public HealthCheckDomainClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public HealthCheckDomainClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Needs no configuration file: the caller supplies both the binding and the address in
        /// code.
        /// </summary>
        public HealthCheckDomainClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Every Completed event in this class uses the same pair of accessors. They differ only in
        /// the field they update and in the event-args type.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendSystemModelGISUpdateAlertEmailCompleted {
            add {
                // The lock is taken on the client instance itself, and every event's accessors
                // lock the same object. Subscriptions to different events therefore serialize with
                // each other and with any other code that locks this client.
                lock (this) {
                    // The first subscriber is stored as-is. Later subscribers are merged with
                    // Delegate.Combine, which builds a new multicast delegate rather than changing
                    // the old one. A copy of the field taken before raising keeps its own list,
                    // even if a handler is added or removed concurrently.
                    if ((this.bw == null)) {
                        this.bw = value;
                    }
                    else {
                        // Combine keeps duplicates. Adding the same handler twice makes it run
                        // twice per completion, and Combine with a null value returns the existing
                        // delegate unchanged.
                        this.bw = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.bw, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    // Delegate.Remove drops only the last occurrence of the handler. If the
                    // handler was never added, or is null, the field is left unchanged. Removing
                    // the only remaining handler sets the field back to null.
                    this.bw = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.bw, value)));
                }
            }
        }

        /// <summary>
        /// Subscribers here get a typed args class for this operation. Events declared with plain
        /// AsyncCompletedEventArgs carry only Error, Cancelled and UserState.
        /// </summary>
        public event System.EventHandler<GetReferenceBindingsCompletedEventArgs> GetReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.bx == null)) {
                        this.bx = value;
                    }
                    else {
                        this.bx = ((System.EventHandler<GetReferenceBindingsCompletedEventArgs>)(System.Delegate.Combine(this.bx, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.bx = ((System.EventHandler<GetReferenceBindingsCompletedEventArgs>)(System.Delegate.Remove(this.bx, value)));
                }
            }
        }

        /// <summary>
        /// Plain AsyncCompletedEventArgs: a handler learns success or failure from Error and
        /// Cancelled only, with no returned value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.bz == null)) {
                        this.bz = value;
                    }
                    else {
                        this.bz = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.bz, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.bz = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.bz, value)));
                }
            }
        }

        /// <summary>
        /// Same accessor pattern. Detaching a handler that was attached twice needs two removes
        /// before it stops running.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteReferenceBindingsCompleted {
            add {
                lock (this) {
                    if ((this.ca == null)) {
                        this.ca = value;
                    }
                    else {
                        this.ca = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.ca, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.ca = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.ca, value)));
                }
            }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSystemModelVoltageLayerBindingCompleted {
            add {
                lock (this) {
                    if ((this.cb == null)) {
                        this.cb = value;
                    }
                    else {
                        this.cb = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.cb, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cb = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.cb, value)));
                }
            }
        }

        /// <summary>
        /// Unlike the delete counterpart above, this event uses its own args type, so a handler
        /// written for the delete event cannot be attached here.
        /// </summary>
        public event System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs> SaveSystemModelVoltageLayerBindingCompleted {
            add {
                lock (this) {
                    if ((this.cc == null)) {
                        this.cc = value;
                    }
                    else {
                        this.cc = ((System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs>)(System.Delegate.Combine(this.cc, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cc = ((System.EventHandler<SaveSystemModelVoltageLayerBindingCompletedEventArgs>)(System.Delegate.Remove(this.cc, value)));
                }
            }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearSystemModelUpdatesCompleted {
            add {
                lock (this) {
                    if ((this.cd == null)) {
                        this.cd = value;
                    }
                    else {
                        this.cd = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(this.cd, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cd = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(this.cd, value)));
                }
            }
        }

        /// <summary>
        /// Handlers for this event share the lock with all the other events on this client, so a
        /// handler that blocks while holding that lock blocks subscriptions everywhere on the
        /// instance.
        /// </summary>
        public event System.EventHandler<GetTransformerImportTermsCompletedEventArgs> GetTransformerImportTermsCompleted {
            add {
                lock (this) {
                    if ((this.ce == null)) {
                        this.ce = value;
                    }
                    else {
                        this.ce = ((System.EventHandler<GetTransformerImportTermsCompletedEventArgs>)(System.Delegate.Combine(this.ce, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.ce = ((System.EventHandler<GetTransformerImportTermsCompletedEventArgs>)(System.Delegate.Remove(this.ce, value)));
                }
            }
        }

        public event System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs> GetPendingSystemLineUpdatesCompleted {
            add {
                lock (this) {
                    if ((this.cf == null)) {
                        this.cf = value;
                    }
                    else {
                        this.cf = ((System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs>)(System.Delegate.Combine(this.cf, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cf = ((System.EventHandler<GetPendingSystemLineUpdatesCompletedEventArgs>)(System.Delegate.Remove(this.cf, value)));
                }
            }
        }

        public event System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs> GetAssetUpdatesForReportCompleted {
            add {
                lock (this) {
                    if ((this.cg == null)) {
                        this.cg = value;
                    }
                    else {
                        this.cg = ((System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs>)(System.Delegate.Combine(this.cg, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cg = ((System.EventHandler<GetAssetUpdatesForReportCompletedEventArgs>)(System.Delegate.Remove(this.cg, value)));
                }
            }
        }

        public event System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs> GetAssetImportErrorsForReportCompleted {
            add {
                lock (this) {
                    if ((this.ch == null)) {
                        this.ch = value;
                    }
                    else {
                        this.ch = ((System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs>)(System.Delegate.Combine(this.ch, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.ch = ((System.EventHandler<GetAssetImportErrorsForReportCompletedEventArgs>)(System.Delegate.Remove(this.ch, value)));
                }
            }
        }

        public event System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs> GetSystemLoadDateFromFormDataCompleted {
            add {
                lock (this) {
                    if ((this.ci == null)) {
                        this.ci = value;
                    }
                    else {
                        this.ci = ((System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs>)(System.Delegate.Combine(this.ci, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.ci = ((System.EventHandler<GetSystemLoadDateFromFormDataCompletedEventArgs>)(System.Delegate.Remove(this.ci, value)));
                }
            }
        }

        public event System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs> GetBoundaryMeterReadingsCompleted {
            add {
                lock (this) {
                    if ((this.cj == null)) {
                        this.cj = value;
                    }
                    else {
                        this.cj = ((System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs>)(System.Delegate.Combine(this.cj, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cj = ((System.EventHandler<GetBoundaryMeterReadingsCompletedEventArgs>)(System.Delegate.Remove(this.cj, value)));
                }
            }
        }

        public event System.EventHandler<GetLineMonitorReadingsCompletedEventArgs> GetLineMonitorReadingsCompleted {
            add {
                lock (this) {
                    if ((this.ck == null)) {
                        this.ck = value;
                    }
                    else {
                        this.ck = ((System.EventHandler<GetLineMonitorReadingsCompletedEventArgs>)(System.Delegate.Combine(this.ck, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.ck = ((System.EventHandler<GetLineMonitorReadingsCompletedEventArgs>)(System.Delegate.Remove(this.ck, value)));
                }
            }
        }

        public event System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs> GetTransformerLoadReadingsCompleted {
            add {
                lock (this) {
                    if ((this.cl == null)) {
                        this.cl = value;
                    }
                    else {
                        this.cl = ((System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs>)(System.Delegate.Combine(this.cl, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cl = ((System.EventHandler<GetTransformerLoadReadingsCompletedEventArgs>)(System.Delegate.Remove(this.cl, value)));
                }
            }
        }

        public event System.EventHandler<GetMaxTXLoadDateCompletedEventArgs> GetMaxTXLoadDateCompleted {
            add {
                lock (this) {
                    if ((this.cm == null)) {
                        this.cm = value;
                    }
                    else {
                        this.cm = ((System.EventHandler<GetMaxTXLoadDateCompletedEventArgs>)(System.Delegate.Combine(this.cm, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cm = ((System.EventHandler<GetMaxTXLoadDateCompletedEventArgs>)(System.Delegate.Remove(this.cm, value)));
                }
            }
        }

        public event System.EventHandler<GetProposedOutageMetersCompletedEventArgs> GetProposedOutageMetersCompleted {
            add {
                lock (this) {
                    if ((this.cn == null)) {
                        this.cn = value;
                    }
                    else {
                        this.cn = ((System.EventHandler<GetProposedOutageMetersCompletedEventArgs>)(System.Delegate.Combine(this.cn, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cn = ((System.EventHandler<GetProposedOutageMetersCompletedEventArgs>)(System.Delegate.Remove(this.cn, value)));
                }
            }
        }

        public event System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs> GetMetersRestoredPendingConfirmationCompleted {
            add {
                lock (this) {
                    if ((this.co == null)) {
                        this.co = value;
                    }
                    else {
                        this.co = ((System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs>)(System.Delegate.Combine(this.co, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.co = ((System.EventHandler<GetMetersRestoredPendingConfirmationCompletedEventArgs>)(System.Delegate.Remove(this.co, value)));
                }
            }
        }

        /// <summary>
        /// Get and Update of the mailing lists raise separate events with distinct args types. A
        /// caller waiting on an update must subscribe to UpdateActiveEblastEmailListsCompleted, not
        /// to this one.
        /// </summary>
        public event System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs> GetActiveEblastEmailListsCompleted {
            add {
                lock (this) {
                    if ((this.cp == null)) {
                        this.cp = value;
                    }
                    else {
                        this.cp = ((System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Combine(this.cp, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cp = ((System.EventHandler<GetActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Remove(this.cp, value)));
                }
            }
        }

        /// <summary>
        /// Same accessor pattern as the events above. A handler added with a null delegate changes
        /// nothing.
        /// </summary>
        public event System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs> UpdateActiveEblastEmailListsCompleted {
            add {
                lock (this) {
                    if ((this.cq == null)) {
                        this.cq = value;
                    }
                    else {
                        this.cq = ((System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Combine(this.cq, value)));
                    }
                }
            }
            remove {
                lock (this) {
                    this.cq = ((System.EventHandler<UpdateActiveEblastEmailListsCompletedEventArgs>)(System.Delegate.Remove(this.cq, value)));
                }
            }
        }
    }
}
