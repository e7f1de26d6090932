/*
 * Static constants: window size 20, seven float bands from 5.2 to 5.8, and channels 1, 6 and 11.
 */
using System.Collections.Generic;

internal static class SignalBuffers
{
  private const int SampleWindow = 20;
  private static readonly List<float> FrequencyBands = new List<float>() { 5.2f, 5.3f, 5.4f, 5.5f, 5.6f, 5.7f, 5.8f };
  private static readonly List<int> PrimaryChannels = new List<int>() { 1, 6, 11 };
}
