/*
 * Start takes the bytes to transmit and a BeaconInfo callback, and Stop ends it. Bluetooth state
 * can be checked and turned on.
 */
using System;
using Galdelin.NewProofing.Sylevex.Model;

namespace Galdelin.NewProofing.Sylevex.Interface;
public interface IBeaconService
{
void InitializeService();
void Start (ReadOnlySpan<byte> dataToTransmit, Action<BeaconInfo> callBack);
void Stop();
void TurnOnBlueTooth();
bool IsBlueToothEnabled { get; }
}
