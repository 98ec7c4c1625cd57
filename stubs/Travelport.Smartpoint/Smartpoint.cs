// Stand-in for the Smartpoint host SDK (assembly Travelport.Smartpoint), not the host itself.
using System.Windows.Documents;

namespace Travelport.Smartpoint
{
    public class SmartParagraph : Paragraph
    {
    }
}
