namespace VellaNia.Exposer.VellaniaServRef {
    public partial class HealthCheckDomainClient : System.ServiceModel.ClientBase<IHealthCheckDomain>, IHealthCheckDomain {
        /// <remarks/>
        public event System.EventHandler<GetBMLoadMinMaxAvgCompletedEventArgs> GetBMLoadMinMaxAvgCompleted {
            // Each handler is stored in its own backing delegate. Adding the same handler twice
            // makes it run twice per completion, and one removal leaves one call in place.
            add { ni += value; }
            // Removing a handler that was never added leaves the delegate unchanged.
            remove { ni -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<IsValidUserCompletedEventArgs> IsValidUserCompleted {
            add { nj += value; }
            remove { nj -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetWindowsAppStartupDataCompletedEventArgs> GetWindowsAppStartupDataCompleted {
            add { nk += value; }
            remove { nk -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<IsTokenValidCompletedEventArgs> IsTokenValidCompleted {
            add { nl += value; }
            remove { nl -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetUserFromTokenCompletedEventArgs> GetUserFromTokenCompleted {
            add { nm += value; }
            remove { nm -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllTransformerDisplayAlertsCompletedEventArgs> GetAllTransformerDisplayAlertsCompleted {
            add { nn += value; }
            remove { nn -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUserLevelsCompletedEventArgs> GetAllUserLevelsCompleted {
            add { no += value; }
            remove { no -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<UpdateUserPasswordCompletedEventArgs> UpdateUserPasswordCompleted {
            add { np += value; }
            remove { np -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<ForgotPasswordCompletedEventArgs> ForgotPasswordCompleted {
            add { nq += value; }
            remove { nq -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<UpdateUserSecurityQAndACompletedEventArgs> UpdateUserSecurityQAndACompleted {
            add { nr += value; }
            remove { nr -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<CheckUserSecurityQuestionCompletedEventArgs> CheckUserSecurityQuestionCompleted {
            add { ns += value; }
            remove { ns -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<AddUpdateUserCompletedEventArgs> AddUpdateUserCompleted {
            add { nt += value; }
            remove { nt -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUserNamesCompletedEventArgs> GetAllUserNamesCompleted {
            add { nu += value; }
            remove { nu -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetUserLockCompleted {
            // These arguments carry no result, so a handler can only read Error, Cancelled and
            // UserState. A set Error means the lock change did not complete.
            add { nv += value; }
            remove { nv -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetAllUsersCompletedEventArgs> GetAllUsersCompleted {
            add { nw += value; }
            remove { nw -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<DeleteUserCompletedEventArgs> DeleteUserCompleted {
            add { nx += value; }
            remove { nx -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasNoEmailCompletedEventArgs> GetOutageAreasNoEmailCompleted {
            add { ny += value; }
            remove { ny -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasEmailSentCompletedEventArgs> GetOutageAreasEmailSentCompleted {
            add { nz += value; }
            remove { nz -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<GetOutageAreasFilteredCompletedEventArgs> GetOutageAreasFilteredCompleted {
            add { oa += value; }
            remove { oa -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<AddOutageByAreaCompletedEventArgs> AddOutageByAreaCompleted {
            add { ob += value; }
            remove { ob -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateOutageByAreaCompleted {
            // No result is returned, so a handler must check Error to learn whether the update
            // took effect.
            add { oc += value; }
            remove { oc -= value; }
        }

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestoreOutageByAreaCompleted {
            // As with the update, only Error, Cancelled and UserState are available to a handler.
            add { od += value; }
            remove { od -= value; }
        }

        /// <summary>
        /// Runs synchronously on the caller's thread, and no completion event exists for it. A
        /// communication failure or service fault surfaces here as an exception, and a client whose
        /// channel has faulted cannot be reused.
        /// </summary>
        public void SendSystemModelGISUpdateAlertEmail(User usr) {
            base.Channel.SendSystemModelGISUpdateAlertEmail(usr);
        }
    }
}
