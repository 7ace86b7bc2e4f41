/*
 * One approver's response, with the date and status held as plain strings.
 */
namespace PelneRex.Resonance.FileApproval
{
    public struct UserGroupApprover
    {
        public string UserName;
        public string ResponseDate;
        public string Comment;
        public string Status;
    }
}
