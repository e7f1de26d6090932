/*
 * Defines the contract for a descriptor of one captured Wi-Fi frame, exposing its addresses,
 * timing, radio and frame-classification values as properties. Most members are read-only. Six
 * have setters: the two vendor strings, ESSID, SSID, problem flags and time delta. Code that holds
 * only the interface can therefore assign those six after the descriptor exists. MAC addresses are
 * typed as IMacAddress, and the PHY type as PhyTypeEnum.
 */
using RalnoVan.WiFi.Interfaces;
using RalnoVan.WiFi.Enums;

using System;

namespace ParserLibInterface
{
    public interface IPacketDescriptor
    {   
		double ItsAirTimeMs { get; }																					
		double ItsArbitrationTimeMs { get; }																			 
		byte ItsBandwidth { get; }																						
		IMacAddress ItsBssidMacAddress { get; }																		
		string ItsBssidVendor { get; set; }																			
		uint ItsByteCount { get; }																						
		uint ItsChannel { get; }																						
		IMacAddress ItsClientMacAddress { get; }																			
		string ItsClientVendor { get; set; }																			
		double ItsDataRate { get; }																					
		IMacAddress ItsDestinationMacAddress { get; }																
		ushort ItsDuration { get; }																						
		string ItsEssid { get; set; }																					
		byte ItsFlags { get; }																							
		uint ItsFrameSubtype { get; }																					
		uint ItsFrameSupertype { get; }																				
		uint ItsFrameType { get; }																						
		bool ItsFromBssidToClientFlag { get; }																		
		uint ItsMicroseconds { get; }																					
		byte ItsNss { get; }																							
		uint ItsPacketCount { get; }																					
		uint ItsPayloadLength { get; }																				
		PhyTypeEnum ItsPhyType { get; }																				
		/// <summary>
		/// Unlike ItsFlags, this flag byte is settable, so other code can add its markings after
		/// construction.
		/// </summary>
		byte ItsProblemFlags { get; set; }						
		uint ItsReason { get; }																						
		IMacAddress ItsReceiverMacAddress { get; }																	
		bool ItsRetryFlag { get; }							
		int ItsRssi { get; }																							
		uint ItsSecondsSinceEpoch { get; }																	
		IMacAddress ItsSourceMacAddress { get; }																	
		string ItsSsid { get; set; }							
		/// <summary>
		/// The delta can be assigned later, while ItsTimeStamp stays fixed once the descriptor is
		/// created.
		/// </summary>
		TimeSpan ItsTimeDelta { get; set; }																			
		DateTime ItsTimeStamp { get; }																					
		IMacAddress ItsTransmitterMacAddress { get; }																
       
    }
}
