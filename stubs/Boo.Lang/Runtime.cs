// Stand-in for Boo.Lang, which no registry serves: the scripts only say `using Boo.Lang.Runtime;`.
namespace Boo.Lang.Runtime { }
