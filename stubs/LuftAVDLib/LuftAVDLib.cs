// Stand-in for the LuftAVDLib namespace, which src/ only imports.
namespace LuftAVDLib { }
