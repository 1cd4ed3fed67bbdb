// Stand-in for Photon PUN (the network), which can't be had here: only the type the scripts hold.
namespace Photon.Pun {
    public class PhotonView : UnityEngine.MonoBehaviour {
    }
}
