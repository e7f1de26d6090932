using System.Windows.Data;

using PacketModel;
using ParserLibInterface;

namespace PacketsModule.ViewModels
{
  [ValueConversion(typeof(IPacketDescriptor), typeof(float))]
  public partial class ValueFromPacketDescriptorConverter : IValueConverter
  {
    /// <summary>
    /// Composite format with a single {0} slot for an image file name, relative to the converter's
    /// folder, so a path only resolves from a matching location.
    /// </summary>
    const string ImageNameFormatString = "../Resources/Images/{0}";
    readonly int _packetType;
  }
}
