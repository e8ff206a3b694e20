using System.Data;

namespace Entity
{
    // Kept in the session: NewUser carries the client id in and the ledger rows out.
    public class DTOBase
    {
        public User NewUser = new User();
        public ErrorObject NewErrorObject = new ErrorObject();
    }

    public class User : DataTable
    {
        public string ClientId;
    }

    public class ErrorObject
    {
        public string ErrorCodeDesc;
    }
}
