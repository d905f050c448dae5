// Stand-ins for the host program's models, which AppSession uses only as list element types.
namespace Obsalin_v25.Models
{
    public class LeadTarget { }
    public class Lead { }
    public class Log { }
}
