/*
 * User identity that SecurityUtilities fills from a forms ticket. Besides the IIdentity members it
 * carries settable profile fields, roles and two separate ids, a Guid and an int.
 */
using System;
using System.Security.Principal;

namespace Vallalin.Core.CrossCuttingConcerns.Security
{
    public class Identity : IIdentity
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string AuthenticationType { get; set; }
        public bool IsAuthenticated { get; set; }
        public string Email { get; set; }
        public string[] Roles { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public int UserId { get; set; }
        public string Title { get; set; }
    }
}
