// Stand-ins for namespaces that src/ only imports and never uses.
namespace UnityEngine.Advertisements { }
namespace UnityEngine.SocialPlatforms.Impl { }
