/*
 * Contract for reading applications, all or by nullable id, as queries.
 */
using System.Linq;

namespace BraveNor.AuthorisationEntities
{
    interface IApplication
    {
        IQueryable<Application> GetApplications();

        IQueryable<Application> GetApplicationById(int? applicationId);
    }
}
