// Does Unity's part for behavior.cs: lays out the scene's objects by the names Start looks up,
// calls Start once and Update once a frame, and prints where things stand after each frame.
var spotlight = new UnityEngine.GameObject("spotlight");
var camera = new UnityEngine.GameObject("Main Camera");
new UnityEngine.GameObject("boat");
var script = new behavior();
script.Start();
int frames = args.Length > 0 ? int.Parse(args[0]) : 600;
for (int frame = 1; frame <= frames; frame++) {
    script.Update();
    System.Console.WriteLine("Frame " + frame + ": spotlight at " + spotlight.transform.position +
        ", camera at " + camera.transform.position + " facing " + camera.transform.forward);
}
