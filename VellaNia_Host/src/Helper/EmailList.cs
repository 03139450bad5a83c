using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VellaNia_Host.Helper
{
    /// <summary>
    /// Holds the addresses that passed Validate, plus a separate list of rejected ones.
    /// </summary>
    public class EmailList
    {
        public char Delimiter { get; set; }
        private List<String> mValidatedEmails;
        private List<String> mInvalid;

        /// <summary>
        /// The list of emails that were not valid.
        /// </summary>
        public List<String> Invalid { get { return mInvalid; } }

        /// <summary>
        /// The list of emails accepted by the validator.
        /// </summary>
        public String EmailsList
        {
            get
            {
                StringBuilder selStrBuilder = new StringBuilder();
                foreach (String s in mValidatedEmails)
                {
                    selStrBuilder.Append(s);
                    selStrBuilder.Append(Delimiter);
                }
                return selStrBuilder.ToString();
            }
        }


        public EmailList()
        {
            this.Delimiter = ';';
            mValidatedEmails = new List<string>();
            this.mInvalid = new List<string>();

        }

        /// <summary>
        /// Add an email to the list.  Will not be added if it is not valid.
        /// </summary>
        /// <param name="email">The email to add.</param>
        /// <returns>Whether or not the email was added.</returns>
        public bool Add(string email)
        {
            // Adds only valid addresses and does not check for duplicates, so the same address can
            // appear twice.
            if (Validate(email))
            {
                mValidatedEmails.Add(email);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Removes an email from the list.
        /// </summary>
        /// <param name="email">The email to remove.</param>
        public void Remove(string email)
        {
            mValidatedEmails.Remove(email);
        }

        /// <summary>
        /// Checks to see if a valid email is in the list.
        /// </summary>
        /// <param name="email">The email to check.</param>
        /// <returns>Whether or not the email is in the list.</returns>
        public bool Contains(string email)
        {
            return mValidatedEmails.Contains(email);
        }
        
        /// <summary>
        /// Checks if an email is valid.
        /// </summary>
        /// <param name="eml">The email to check.</param>
        /// <returns>Whether or not the email was valid.</returns>
        public bool Validate(string eml)
        {
            try
            {
                // MailAddress throws on bad syntax and on null input; both return false through
                // the catch.
                MailAddress ma = new MailAddress(eml);
                string[] hosts = ma.Host.Split('.');
                if (hosts.Length >= 2 && hosts[0].Length > 0 && hosts[hosts.Length - 1].Length > 1)
                {
                    return true;
                }
                else return false;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Checks the email list with a given list of emails.  This is used to verify the user didn't change the email textbox
        /// and screw up the list.
        /// </summary>
        /// <param name="emails">An array of emails passed in to check.</param>
        public void Match(string[] emails)
        {
            //These are the lists of "safe" emails that are excluded by default.  We don't want them to get messed up.
            List<String> emailsA = new List<String>(); //To add to the "valid" list.
            List<String> emailsB = new List<String>(); //To add to the "invalid" list.

            //First, we want to make sure all of the emails that were given are in our list.
            foreach (string e in emails)
            {
                if (!Contains(e))
                {
                    if (Validate(e))
                    {
                        mValidatedEmails.Add(e);
                        emailsA.Add(e);
                    }
                    else if (!mInvalid.Contains(e)) mInvalid.Add(e);
                }
            }

            //Next, check to make sure our lists are what they're supposed to be.
            String[] _emails = new String[mValidatedEmails.Count];
            // Iterates over a copy because entries are removed from mValidatedEmails inside the
            // loop.
            mValidatedEmails.CopyTo(_emails);
            foreach (string e in _emails)
            {
                // Addresses just added from the input are kept without a second check.
                if (emailsA.Contains(e)) continue;
                if (!emails.Contains(e))
                {
                    mValidatedEmails.Remove(e);
                    emailsB.Add(e);
                }
            }
            
            //Next, check to make sure our invalid list is good.
            _emails = new String[mInvalid.Count];
            mInvalid.CopyTo(_emails);
            foreach (string e in _emails)
            {
                if (emailsA.Contains(e)) continue;
                if (!emails.Contains(e))
                {
                    mInvalid.Remove(e);
                }
            }
        }
    }
}
