// Stand-in for the MiniJSON namespace, which two alias files name in a using and never use.
namespace MiniJSON
{
}
