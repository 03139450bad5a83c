/*
 * Exposes completion events on the service client, one per asynchronous service operation, each
 * paired with a result-bearing event-argument type. Subscribing or unsubscribing goes straight to
 * a private delegate field of the same name in lower camel case, so a handler runs whenever that
 * field is invoked with a completed result. The single method here is a synchronous pass-through
 * that sends a User to the service over the client's channel and returns nothing.
 */
namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <remarks/>
        public event System.EventHandler<GetBMLoadMinMaxAvgCompletedEventArgs> GetBMLoadMinMaxAvgCompleted {
            // Adding uses Delegate.Combine on the backing field, so the same handler added twice
            // is called twice, and adding null leaves the field as it was.
            add { getBMLoadMinMaxAvgCompleted += value; }
            // Removing a handler that was never added is a no-op; removing a handler added more
            // than once drops only its last occurrence.
            remove { getBMLoadMinMaxAvgCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<IsValidUserCompletedEventArgs> IsValidUserCompleted {
            // Every accessor pair below follows the same pattern, so subscribers on one event
            // never see completions meant for another operation.
            add { isValidUserCompleted += value; }
            remove { isValidUserCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetWindowsAppStartupDataCompletedEventArgs> GetWindowsAppStartupDataCompleted {
            add { getWindowsAppStartupDataCompleted += value; }
            remove { getWindowsAppStartupDataCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<IsTokenValidCompletedEventArgs> IsTokenValidCompleted {
            add { isTokenValidCompleted += value; }
            remove { isTokenValidCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetUserFromTokenCompletedEventArgs> GetUserFromTokenCompleted {
            add { getUserFromTokenCompleted += value; }
            remove { getUserFromTokenCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllTransformerDisplayAlertsCompletedEventArgs> GetAllTransformerDisplayAlertsCompleted {
            add { getAllTransformerDisplayAlertsCompleted += value; }
            remove { getAllTransformerDisplayAlertsCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUserLevelsCompletedEventArgs> GetAllUserLevelsCompleted {
            add { getAllUserLevelsCompleted += value; }
            remove { getAllUserLevelsCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<UpdateUserPasswordCompletedEventArgs> UpdateUserPasswordCompleted {
            // Handlers receive UpdateUserPasswordCompletedEventArgs; as with all
            // AsyncCompletedEventArgs types, reading a result property rethrows the stored Error
            // if the call failed.
            add { updateUserPasswordCompleted += value; }
            remove { updateUserPasswordCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<ForgotPasswordCompletedEventArgs> ForgotPasswordCompleted {
            add { forgotPasswordCompleted += value; }
            remove { forgotPasswordCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<UpdateUserSecurityQAndACompletedEventArgs> UpdateUserSecurityQAndACompleted {
            add { updateUserSecurityQAndACompleted += value; }
            remove { updateUserSecurityQAndACompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<CheckUserSecurityQuestionCompletedEventArgs> CheckUserSecurityQuestionCompleted {
            add { checkUserSecurityQuestionCompleted += value; }
            remove { checkUserSecurityQuestionCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<AddUpdateUserCompletedEventArgs> AddUpdateUserCompleted {
            add { addUpdateUserCompleted += value; }
            remove { addUpdateUserCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUserNamesCompletedEventArgs> GetAllUserNamesCompleted {
            add { getAllUserNamesCompleted += value; }
            remove { getAllUserNamesCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserLockCompleted {
            // This event uses the base AsyncCompletedEventArgs, so handlers get only Error,
            // Cancelled and UserState and no return value; the operation's completion carries no
            // result payload.
            add { setUserLockCompleted += value; }
            remove { setUserLockCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUsersCompletedEventArgs> GetAllUsersCompleted {
            add { getAllUsersCompleted += value; }
            remove { getAllUsersCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<DeleteUserCompletedEventArgs> DeleteUserCompleted {
            add { deleteUserCompleted += value; }
            remove { deleteUserCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasNoEmailCompletedEventArgs> GetOutageAreasNoEmailCompleted {
            add { getOutageAreasNoEmailCompleted += value; }
            remove { getOutageAreasNoEmailCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasEmailSentCompletedEventArgs> GetOutageAreasEmailSentCompleted {
            add { getOutageAreasEmailSentCompleted += value; }
            remove { getOutageAreasEmailSentCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasFilteredCompletedEventArgs> GetOutageAreasFilteredCompleted {
            add { getOutageAreasFilteredCompleted += value; }
            remove { getOutageAreasFilteredCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<AddOutageByAreaCompletedEventArgs> AddOutageByAreaCompleted {
            add { addOutageByAreaCompleted += value; }
            remove { addOutageByAreaCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOutageByAreaCompleted {
            // Like SetUserLockCompleted, this carries no result, so a handler can only tell
            // success by checking that Error is null and Cancelled is false.
            add { updateOutageByAreaCompleted += value; }
            remove { updateOutageByAreaCompleted -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestoreOutageByAreaCompleted {
            // This also uses the plain AsyncCompletedEventArgs, and a handler must check Error
            // itself because nothing rethrows it on property access.
            add { restoreOutageByAreaCompleted += value; }
            remove { restoreOutageByAreaCompleted -= value; }
        }

        /// <summary>
        /// Blocks the calling thread until the channel call returns, and raises none of the
        /// completion events above.
        /// </summary>
        public void SendSystemModelGISUpdateAlertEmail(User usr) {
            // Channel is ClientBase's cached channel for IHealthCheckDomain, so this call opens
            // the client if it is still in the Created state; service faults and communication
            // failures surface here as exceptions rather than through an event.
            base.Channel.SendSystemModelGISUpdateAlertEmail(usr);
        }
    }
}
