// Stand-in for the anti-cheat plug-in's ObscuredTypes namespace, which two alias files name in a
// using and never use.
namespace CodeStage.AntiCheat.ObscuredTypes
{
}
