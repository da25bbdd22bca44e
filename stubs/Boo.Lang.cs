// Stand-in for the UnityScript runtime namespace Boo.Lang: the scripts name it and call nothing in it,
// so it holds only the one type a namespace needs to exist.
namespace Boo.Lang {
	internal static class Namespace {
	}
}
