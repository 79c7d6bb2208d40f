/*
 * Client context carried by every background task parameter: user id and name, client type, system
 * id, hidden-activity flag and optional unit id and name.
 */
namespace BusinessModel.Common
{
    public class ClientInfo
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public Entities.ClientType ClientType { get; set; }
        public string SystemId { get; set; }
        public bool HiddenActivity { get; set; }
        public int? UnitId { get; set; }
        public string UnitName { get; set; }
    }
}
