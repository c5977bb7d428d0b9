// Stand-in for Publisher automation (Microsoft.Office.Interop.Publisher): this machine has no
// Publisher. FamilyPrint names the namespace and calls none of its members.
namespace Microsoft.Office.Interop.Publisher
{
    public class Application { }
}
