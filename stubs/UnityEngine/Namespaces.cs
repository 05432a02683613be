// Stand-in for outside libraries the client names only in using lines: Photon (networking,
// Dradenia/Network/Global.cs) and P31RestKit (Prime31's REST kit, RPGNetwork/SortAndRankEnums.cs).
// Nothing of theirs is called; a namespace only reaches another assembly through a type, so each
// holds one internal marker.
namespace Photon
{
	internal static class PhotonStandIn { }
}

namespace P31RestKit
{
	internal static class P31RestKitStandIn { }
}
