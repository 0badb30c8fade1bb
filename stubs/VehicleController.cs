// Stand-in for the EVP vehicle physics package, which no registry serves: only the two speed limits the scripts set.
namespace EVP
{
    public class VehicleController : UnityEngine.MonoBehaviour
    {
        public float maxSpeedForward;
        public float maxSpeedReverse;
    }
}
