// Stand-in for the NiceJson plug-in's namespace: BareBehaviours.cs names it in a using directive
// and uses nothing from it, so the namespace is all there is.
namespace NiceJson
{
}
