// Stand-in for the Mkey namespace, which src/ only imports.
namespace Mkey { }
