/*
 * Implements IApplication by building LINQ to Entities queries over the Applications set of a new
 * BVSecureEntities context on each call. The queries come back unexecuted, so the database is read
 * only when the caller enumerates them.
 */
using System;
using System.Linq;

namespace BraveNor.AuthorisationEntities
{
    public class ApplicationRepository:IApplication
    {
        /// <summary>
        /// Gets list of applications from database
        /// </summary>
        /// <returns>List of applications</returns>
        public IQueryable<Application> GetApplications()
        {
            // The query is deferred, so this catch covers only creating the context and the
            // expression. Database errors arise later, during enumeration, outside this try.
            try
            {
                var entities = new BVSecureEntities();
                var qry = from apps in entities.Applications
                          select apps;
                return qry;
            }
                #region catches errors
            catch (Exception e)
            {
                throw e;
            } 
            #endregion
        }

        /// <summary>
        /// The int? argument is compared with a long key. A null argument matches no row and yields
        /// an empty sequence, and ids above int.MaxValue cannot be requested.
        /// </summary>
        public IQueryable<Application> GetApplicationById(int? applicationId)
        {
            try
            {
                var entities = new BVSecureEntities();
                var qry = from a in entities.Applications
                          where a.ApplicationId == applicationId
                          select a;

                return qry;
            }
                #region catches errors
            catch (Exception e)
            {
                throw e;
            } 
            #endregion
        }
    }
}
