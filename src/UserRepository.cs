/*
 * Reads, creates, updates and deletes User rows through BVSecureEntities, and writes an
 * AuditDetail row after single-user lookups by name and after each create, update or delete. Every
 * public method opens its own context and disposes it in a finally block. Results that leave a
 * method are materialised first, because the context is gone once the method returns. PerformAudit
 * opens a second context, so each audit row is saved after, and separately from, the change it
 * records. An audit failure is rethrown to the public caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace BraveNor.AuthorisationEntities
{
    public partial class UserRepository : IUser
    {

        #region Public Methods
        public List<User> GetAllBVUsers()
        {
            // A new context per call; the finally block below disposes it on both success and
            // failure.
            var context = new BVSecureEntities();
            try
            {
                // ToList runs the query before the finally block disposes the context; returning
                // the bare query would fail when the caller enumerated it.
                return context.Users.ToList();
            }
            catch
            {
                
                // A bare rethrow keeps the original stack trace, and the finally block still runs.
                throw;
            }
            finally
            {
                context.Dispose();
            }
        }

        public IQueryable<User> GetUserById(string userName)
        {
            var context = new BVSecureEntities();
            try
            {
                // ToList().AsQueryable() runs the query now and wraps the in-memory list, so any
                // further LINQ the caller applies runs in memory, not against the database.
                return context.Users.Where(u => u.UserName.Equals(userName,
                                                                   StringComparison.OrdinalIgnoreCase)).ToList().AsQueryable();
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

        public User GetUserByUserName(string userName, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                var user = context.Users.Where(u => u.UserName.Equals(userName,
                                                              StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                // A missing user returns null without writing an audit row.
                if(user == null)
                {
                    return null;
                }
                
                // The stored UserName is logged, not the argument, so the audit shows the database
                // casing.
                PerformAudit(user, string.Format("User name check: {0}, application code: {1}", user.UserName, applicationCode));

                return user;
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

        public User InsertBVUser(User user, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                // When no application matches the code, nothing is saved and the passed user is
                // returned as given, with no exception.
                var existingApplication = context.Applications.Where(a => a.ApplicationCode.Equals(applicationCode,
                                                                   StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if(existingApplication != null)
                {
                    context.AddToUsers(user);
                    // Saved before the link row is built so that a store-generated UserId is on
                    // the entity when it is read below.
                    context.SaveChanges();

                    var userToApp = new UserToApplication()
                    {
                        UserId = user.UserId,
                        ApplicationId = existingApplication.ApplicationId,
                        Active = true
                    };

                    context.AddToUserToApplications(userToApp);
                    context.SaveChanges();
                    PerformAudit(user, string.Format("User created: {0}", user.UserName));
                }

                return user;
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

        public void UpdateBVUser(User user)
        {
            var context = new BVSecureEntities();
            try
            {
                // The row is matched by UserName, not by the incoming UserId, which is overwritten
                // with the stored one on the next line.
                var existingUser = context.Users.Where(u => u.UserName.Equals(user.UserName,
                                                                 StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if(existingUser == null)
                {
                    // A plain Exception is raised, so callers cannot catch this case by a specific
                    // type.
                    throw new Exception(String.Format("User:{0} not found",user.UserName));    
                }
                user.UserId = existingUser.UserId;

                // A blank or whitespace Password keeps the stored one: for example, Password ""
                // becomes existingUser.Password.
                if(string.IsNullOrWhiteSpace(user.Password))
                {
                    user.Password = existingUser.Password;
                }

                // The context already tracks existingUser with the same key, and attaching a
                // second instance with that key would throw. Detaching it first lets the caller's
                // object take its place.
                context.Detach(existingUser);
                context.AttachTo("Users", user);
                // Marking the whole entity Modified makes SaveChanges write every property of
                // user. Any property the caller left at its default overwrites the stored value;
                // only Password is protected above.
                context.ObjectStateManager.ChangeObjectState(user, System.Data.Entity.EntityState.Modified);
                context.SaveChanges();

                PerformAudit(user, string.Format("User updated: {0}", user.UserName));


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

        public void DeleteBVUser(string userName, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                var user = context.Users.Where(u => u.UserName.Equals(userName,
                                                                 StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if(user != null)
                {
                    // Only the first UserToApplication row for this user is removed, whatever its
                    // application. It is deleted before the user so that the link no longer points
                    // at it.
                    var userToApp = context.UserToApplications.Where(ua => ua.UserId == user.UserId).FirstOrDefault();
                    if (userToApp != null)
                    {
                        context.DeleteObject(userToApp);
                        context.SaveChanges();
                    }
                    context.DeleteObject(user);
                    context.SaveChanges();
                    // The audit reads the deleted entity's in-memory values, which remain readable
                    // after the save.
                    PerformAudit(user, string.Format("User deleted: {0}, application code: {1}", user.UserName, applicationCode));
                }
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

        public User GetUserByUserName(int locationId, string userName, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                var user = context.Users.Where(u => u.UserName.Equals(userName,
                                                                  StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (user == null)
                {
                    return null;
                }

                // The locationId appears only in the audit text; the lookup itself ignores it.
                PerformAudit(user, string.Format("User name check: {0} from location id: {1}, application code: {2}", 
                    user.UserName, locationId, applicationCode));

                return user;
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

        public List<User> GetAllBVUsersByLocationID(int locationId)
        {
            var context = new BVSecureEntities();
            try
            {
                return context.Users.ToList();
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

        public void DeleteBVUser(int locationId, string userName, string applicationCode)
        {
            var context = new BVSecureEntities();
            try
            {
                var user = context.Users.Where(u => u.UserName.Equals(userName,
                                                                 StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (user != null)
                {
                    var userToApp = context.UserToApplications.Where(ua => ua.UserId == user.UserId).FirstOrDefault();
                    if (userToApp != null)
                    {
                        context.DeleteObject(userToApp);
                        context.SaveChanges();
                    }
                    context.DeleteObject(user);
                    context.SaveChanges();
                    // The locationId and applicationCode are used only in the audit message, not
                    // to choose which rows are deleted.
                    PerformAudit(user, string.Format("User deleted: {0} from location id: {1}, application code: {2}",
                        user.UserName, locationId, applicationCode));
                }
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
        #endregion  // Public Methods

        #region Private Methods
        private void PerformAudit(User user, string auditDescription)
        {
            // A separate context, so this save commits only the audit row, after the caller's own
            // SaveChanges has already committed.
            var context = new BVSecureEntities();
            try
            {
                // For UserId 42, RecordId is 42 and BelongsTo is "User.42". CreatedBy is copied
                // from the audited user, not from whoever made the call.
                var auditDetail = new AuditDetail()
                {
                    RecordId = Convert.ToInt32(user.UserId),
                    BelongsTo = string.Format("User.{0}", user.UserId),
                    Description = auditDescription,
                    Active = true,
                    Flags = 0,
                    CreatedOn = DateTime.Now,
                    CreatedBy = user.CreatedBy
                };

                context.AddToAuditDetails(auditDetail);

                // If this save fails, the exception reaches the public caller even though its main
                // change has already been committed.
                context.SaveChanges();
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
