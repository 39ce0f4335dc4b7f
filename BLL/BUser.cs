using System;
using System.Linq;
using BRARORIA.EHR.Library;
using lite;
using OpenExpressApp.DB.Utils;

namespace BRARORIA.BLL
{
    /// <summary>The business layer's checks on users, which DatUser.CheckData calls by name.</summary>
    public class BUser
    {
        private static EntityList<DatUser> Users(Func<IQuery, IQuery> where)
        {
            using (var db = DBHelper.CreateDb("ConnString"))
            {
                return db.Select<DatUser>(where(db.Query()));
            }
        }

        /// <summary>A user with that login name exists.</summary>
        public bool IsExist(string loginName)
        {
            return Users(q => q.Constrain("LoginName").Equal(loginName)).Count > 0;
        }

        /// <summary>A user other than userID has that login name.</summary>
        public bool IsExist(string loginName, Guid userID)
        {
            return Users(q => q.Constrain("LoginName").Equal(loginName)).Any(u => u.UserID != userID);
        }

        /// <summary>
        /// The employee is already bound to a user other than userID, among the inside users, or,
        /// for an outside user, among the outside users of that customer.
        /// </summary>
        public bool GetDatUserByID(Guid customerID, Guid empID, Guid userID, bool isOutsite)
        {
            return Users(q =>
            {
                q.Constrain("EmpID").Equal(empID).Constrain("IsOutsite").Equal(isOutsite);
                return isOutsite ? q.Constrain("CustomerID").Equal(customerID) : q;
            }).Any(u => u.UserID != userID);
        }
    }
}
