/*
 * Turns a packet descriptor into the single value that one table column displays, with the column
 * fixed when the converter is built. Each instance holds one enum value, and Convert switches on
 * it to read the matching descriptor property, negate a flag, or test the problem flags.
 * Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using PacketModel;
using ParserLibInterface;

namespace PacketsModule.ViewModels
{
  [ValueConversion(typeof(IPacketDescriptor), typeof(float))]
  public partial class ValueFromPacketDescriptorConverter : IValueConverter
  {
    const string ImageNameFormatString = "../Resources/Images/{0}";
    /// <summary>
    /// Set once in the constructor, so each column needs its own converter instance.
    /// </summary>
    readonly PacketDescriptorValueEnum _column;

    /// <summary>
    /// Converts for the column that shows the given value.
    /// </summary>
    public ValueFromPacketDescriptorConverter(PacketDescriptorValueEnum column)
    {
      _column = column;
    }

    /// <summary>
    /// Returns the descriptor's value that the column names; Inverted columns negate their flag
    /// and Color columns give the value their colour is chosen by.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A value that is not an IPacketDescriptor makes this cast throw InvalidCastException, and a
      // null value passes the cast but throws on the first property read.
      var packet = (IPacketDescriptor)value;
      switch (_column)
      {
        case PacketDescriptorValueEnum.RowNumber: return packet.ItsPacketCount;
        case PacketDescriptorValueEnum.TimeDelta: return packet.ItsTimeDelta;
        case PacketDescriptorValueEnum.TimeStamp: return packet.ItsTimeStamp;
        case PacketDescriptorValueEnum.Ssid: return packet.ItsSsid;
        case PacketDescriptorValueEnum.Client: return packet.ItsClientMacAddress;
        case PacketDescriptorValueEnum.Bssid: return packet.ItsBssidMacAddress;
        case PacketDescriptorValueEnum.SourceAddress: return packet.ItsSourceMacAddress;
        case PacketDescriptorValueEnum.DestinationAddress: return packet.ItsDestinationMacAddress;
        case PacketDescriptorValueEnum.BssidToClient: return packet.ItsFromBssidToClientFlag;
        case PacketDescriptorValueEnum.BssidToClientInverted: return !packet.ItsFromBssidToClientFlag;
        case PacketDescriptorValueEnum.Rssi: return packet.ItsRssi;
        case PacketDescriptorValueEnum.Retry: return packet.ItsRetryFlag;
        case PacketDescriptorValueEnum.RetryInverted: return !packet.ItsRetryFlag;
        case PacketDescriptorValueEnum.SubframeType:
        case PacketDescriptorValueEnum.SubframeTypeColor: return packet.ItsFrameSubtype;
        case PacketDescriptorValueEnum.DataRate:
        case PacketDescriptorValueEnum.DataRateColor: return packet.ItsDataRate;
        case PacketDescriptorValueEnum.Channel: return packet.ItsChannel;
        case PacketDescriptorValueEnum.PacketBytes: return packet.ItsByteCount;
        case PacketDescriptorValueEnum.BssidVendor: return packet.ItsBssidVendor;
        case PacketDescriptorValueEnum.ClientVendor: return packet.ItsClientVendor;
        // True when any problem bit is set; for example, flags of 4 give true and flags of 0 give
        // false.
        case PacketDescriptorValueEnum.Invalid: return packet.ItsProblemFlags != 0;
        // Every enum value not listed above lands here and gets the opposite test, true only when
        // no problem bit is set.
        default: return packet.ItsProblemFlags == 0;
      }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only one-way bindings can use this converter, since writing a value back always throws.
      throw new NotSupportedException();
    }
  }
}
