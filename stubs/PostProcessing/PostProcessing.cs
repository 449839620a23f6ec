// Stand-in for Unity's post-processing stack (UnityEngine.PostProcessing), a renderer: it holds the values the game sets; nothing is drawn.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingBehaviour : MonoBehaviour
    {
        public PostProcessingProfile profile;
    }

    public class PostProcessingProfile : ScriptableObject
    {
        public ColorGradingModel colorGrading = new ColorGradingModel();
        public DepthOfFieldModel depthOfField = new DepthOfFieldModel();
    }

    public class ColorGradingModel
    {
        public struct BasicSettings { public float saturation; }
        public struct Settings { public BasicSettings basic; }
        public Settings settings = new Settings { basic = new BasicSettings { saturation = 1f } };
    }

    public class DepthOfFieldModel
    {
        public struct Settings { public float focalLength; }
        public Settings settings = new Settings { focalLength = 50f };
    }

    public static class GraphicsUtils
    {
        /// <summary>Destroys at once, as in the editor.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null) obj.destroyed = true;
        }
    }
}
