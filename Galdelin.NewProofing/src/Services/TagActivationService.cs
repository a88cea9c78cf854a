/*
 * Holds the state of one tag activation: the current step, the detected device and a copy of the
 * tag's beacon record. Beacon work goes to two helpers: scanning goes to a beacon service, while
 * encoding, decoding and time conversion go to a beacon handler. The state can be saved to secure
 * storage under a proofing id and restored later by the same id. A shared instance is created on
 * first access to Instance. Its constructor resolves both dependencies through ServiceHelper, so
 * those services must be registered by then.
 */
using System;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Sylevex.Enums;
using Galdelin.NewProofing.Sylevex.Handlers;
using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Model;

namespace Galdelin.NewProofing.Services
{
    public class TagActivationService
    {

        private readonly IBeaconService _beaconService;
        private readonly BeaconHandler _beaconHandler;

        /// <summary>
        /// Public and settable, so the shared instance can be replaced, or set to null so that
        /// Instance builds a new one.
        /// </summary>
        public static TagActivationService _instance;
        public static TagActivationService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new TagActivationService();
                }
                return _instance;
            }
        }
        public TagActivationState State { get; set; }
        public BeaconData DetectedDevice { get; set; }
        public Beacon TagInfo { get; private set; }

        public TagActivationService()
        {
            _beaconService = ServiceHelper.GetService<IBeaconService>();
            _beaconHandler = new BeaconHandler(ServiceHelper.GetService<ICryptoService>());
        }

        public void Clear()
        {
            // Returns the flow to its first step and drops the device and tag, without touching
            // anything already in secure storage.
            State = TagActivationState.Start;
            DetectedDevice = null;
            TagInfo = null;
        }

        public void StoreBeacon(Guid proofingId)
        {
            // Stores a snapshot of the three properties; a later SetBeacon with the same id copies
            // them back.
            SecureStorageHelper.AddBeacon(proofingId, new ProofingBeacon()
            {
                State = State,
                DetectedDevice = DetectedDevice,
                TagInfo = TagInfo
            });
        }

        public void RemoveBeaconFromStorage(Guid proofingId)
        {
            SecureStorageHelper.RemoveBeacon(proofingId);
        }

#nullable enable
        public bool SetBeacon(Guid proofingId)
        {
            ProofingBeacon? proofingBeacon = SecureStorageHelper.GetBeacon(proofingId);
            // When nothing is stored for the id, the current state is left as it is and false is
            // returned.
            if (proofingBeacon == null)
                return false;

            State = proofingBeacon.State;
            DetectedDevice = proofingBeacon.DetectedDevice;
            TagInfo = proofingBeacon.TagInfo;

            return true;
        }
#nullable disable

        public void InitializeBeaconService()
        {
            _beaconService.InitializeService();
        }

        /// <summary>
        /// The span is passed straight to the beacon service, and the callback receives the
        /// BeaconInfo values that the service reports.
        /// </summary>
        public void Start(ReadOnlySpan<byte> dataToTransmit, Action<BeaconInfo> callBack)
        {
            _beaconService.Start(dataToTransmit, callBack);
        }
        public void StopBeaconService()
        {
            _beaconService.Stop();
        }
        public void Vibrate()
        {
            _beaconHandler.Vibrate();
        }
        public DateTime GetDateTimeBasedOnActivationTime(uint time)
        {
            return _beaconHandler.GetDateTimeBasedOnActivationTime(time);
        }
        public BeaconData GetBeaconFromExistingEvent()
        {
            // Builds beacon data from the current TagInfo, so SetTagInfo or SetBeacon has to have
            // set it first.
            return _beaconHandler.GetBeaconFromExistingEvent(TagInfo);
        }

        public uint GetCurrentActivationTime(DateTime utcNow)
        {
            return _beaconHandler.GetCurrentActivationTime(utcNow);
        }

        public ReadOnlySpan<byte> GenerateBeaconData(BeaconData data)
        {
            return _beaconHandler.GenerateBeaconData(data);
        }

        public ReadOnlySpan<byte> GenerateBeaconData(string id, DateTime utcNow)
        {
            return _beaconHandler.GenerateBeaconData(id, utcNow);
        }

        public BeaconData DecodeBeaconInfo(BeaconInfo beaconInfo)
        {
            return _beaconHandler.DecodeBeaconInfo(beaconInfo);
        }

        public void SetTagInfo(BeaconData beaconEvent = null)
        {
            // Passing null, or calling with no argument, clears the tag.
            if (beaconEvent == null)
            {
                TagInfo = null;
                return;
            }
            // Copies each field into a new Beacon, so TagInfo is a separate object from the Beacon
            // held by the event.
            TagInfo = new Beacon
            {
                id = beaconEvent.Beacon.id,
                activated = beaconEvent.Beacon.activated,
                time = beaconEvent.Beacon.time,
                antenna = beaconEvent.Beacon.antenna,
                broadcast = beaconEvent.Beacon.broadcast,
                hops = beaconEvent.Beacon.hops,
                joined = beaconEvent.Beacon.joined,
                message_integrity_code = beaconEvent.Beacon.message_integrity_code,
                passed_tests = beaconEvent.Beacon.passed_tests,
                temperature = beaconEvent.Beacon.temperature,
                version = beaconEvent.Beacon.version,
                voltage = beaconEvent.Beacon.voltage,
                can_be_deactivated = beaconEvent.Beacon.can_be_deactivated
            };
        }



    }
}
