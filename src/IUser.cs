/*
 * Contract for listing users, fetching users by name, and authorising a user by name, password and
 * application code, optionally with a location id.
 */
using System.Collections.Generic;
using System.Linq;


namespace BraveNor.AuthorisationEntities
{
    interface IUser
    {
        List<User> GetAllBVUsers();

        IQueryable<User> GetUserById(string userName);

        User AuthoriseUser(string userName, string password, string applicationCode);

        User AuthoriseUser(int locationId, string userName, string password, string applicationCode);

        List<User> GetAllBVUsersByLocationID(int locationId);
    }
}
