// Stand-in for the tk2d toolkit's button, not the real add-on: tapped while enabled, it sends its
// method's name to its target object, as the engine stand-in's Button does.
public class tk2dButton : UnityEngine.UI.Button
{
}
