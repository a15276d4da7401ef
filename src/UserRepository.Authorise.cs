using System;
using System.Linq;

namespace BraveNor.AuthorisationEntities
{
    public partial class UserRepository
    {
        #region Public Methods
        public User AuthoriseUser(string userName, string password, string applicationCode)
        {
            var user = FindAuthorisedUser(userName, password, applicationCode);
            if (user != null)
            {
                PerformAudit(user, string.Format("User authorised: {0}, application code: {1}", user.UserName, applicationCode));
            }

            return user;
        }

        /// <summary>
        /// The same check as the other overload; the location id only appears in the audit text.
        /// </summary>
        public User AuthoriseUser(int locationId, string userName, string password, string applicationCode)
        {
            var user = FindAuthorisedUser(userName, password, applicationCode);
            if (user != null)
            {
                PerformAudit(user, string.Format("User authorised: {0} from location id: {1}, application code: {2}",
                    user.UserName, locationId, applicationCode));
            }

            return user;
        }
        #endregion  // Public Methods

        #region Private Methods
        /// <summary>
        /// The password is compared as stored, so case matters. A link whose Active is null counts
        /// as inactive. Returns null unless the user, the link and the application are all active.
        /// </summary>
        private User FindAuthorisedUser(string userName, string password, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                return context.Users.Where(u => u.UserName.Equals(userName, StringComparison.OrdinalIgnoreCase)
                                                && u.Password == password
                                                && u.Active
                                                && u.UserToApplications.Any(ua => ua.Active == true
                                                                                  && ua.Application.Active
                                                                                  && ua.Application.ApplicationCode.Equals(applicationCode,
                                                                                         StringComparison.OrdinalIgnoreCase))).FirstOrDefault();
            }
            catch
            {
                
                throw;
            }
            finally
            {
                context.Dispose();
            }
        }
        #endregion //Private Methods
    }
}
