namespace Galdelin.NewProofing.Sylevex.Model;

/// <summary>
/// One tag broadcast, field for field as BeaconSerializer packs it. The names follow the packet
/// layout; id and message_integrity_code are uppercase hex (8 and 4 bytes). They are properties
/// because the pages bind to BeaconInformation.Beacon.id.
/// </summary>
public class Beacon
{
    public string id { get; set; }
    public byte version { get; set; }
    public ushort voltage { get; set; }
    public sbyte temperature { get; set; }
    public uint time { get; set; }
    public bool broadcast { get; set; }
    public bool passed_tests { get; set; }
    public bool activated { get; set; }
    public bool can_be_deactivated { get; set; }
    public bool joined { get; set; }
    public ETag_antenna antenna { get; set; }
    public bool tag_message { get; set; }
    public byte padding { get; set; }
    public byte hops { get; set; }
    public string message_integrity_code { get; set; }
}
