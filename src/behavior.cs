/// <summary>
/// A rescue point sweeps a WIDTH by HEIGHT field diagonally, reflecting off a margin radarRange in
/// from each edge, while a target sits at a random spot inside that margin. When the rescue point
/// comes within radarRange of the target, the target jumps to a new random spot. Each Update places
/// the boat and spotlight objects, with field x,y mapped to world x,z, then moves the camera and
/// reflects and steps the rescue point. Start must run first, since it looks up the scene objects
/// that Update moves.
/// </summary>
[System.Serializable]
public class Point {
    public float x;
    public float y;
}

[System.Serializable]
public class Motion {
    public float dx;
    public float dy;
}

[System.Serializable]
public class behavior : UnityEngine.MonoBehaviour {
    public int WIDTH = 450;
    public int HEIGHT = 300;
    
    public Point rescue;
    public Point target;
    public Motion direction;
    
    public float radarRange;
    
    public UnityEngine.GameObject targetObject;
    public UnityEngine.GameObject rescueObject;
    public UnityEngine.GameObject cameraObject;
    
    public virtual void Start() {
        targetObject = UnityEngine.GameObject.Find("boat");
        rescueObject = UnityEngine.GameObject.Find("spotlight");
        cameraObject = UnityEngine.GameObject.Find("Main Camera");
        
        // WIDTH / 2 is integer division, so 450 gives 225 before conversion to float.
        rescue.x = WIDTH / 2;
        rescue.y = HEIGHT / 2;
        radarRange = 30;
        // Random.value lies in [0,1], so with radarRange 30 x falls between 30 and 420.
        target.x = radarRange + (WIDTH - 2 * radarRange) * UnityEngine.Random.value;
        target.y = radarRange + (HEIGHT - 2 * radarRange) * UnityEngine.Random.value;
        
        direction.dx = 1;
        direction.dy = 1;
    }
    
    public virtual void Update() {
        if(found()) {
            target.x = radarRange + (WIDTH - 2 * radarRange) * UnityEngine.Random.value;
            target.y = radarRange + (HEIGHT - 2 * radarRange) * UnityEngine.Random.value;
        }
        drawTarget();
        drawRescue();
        moveCamera();
        // The flip comes before the step and steps are ±1 from an integer start, so x reaches
        // exactly 420 and then returns to 419.
        if(xBoundary()) 
            direction.dx = -direction.dx;
        if(yBoundary())
            direction.dy = -direction.dy;
        rescue.x = rescue.x + direction.dx;
        rescue.y = rescue.y + direction.dy;
    }
    
    public virtual float toTarget() {
        return UnityEngine.Mathf.Sqrt(
            UnityEngine.Mathf.Pow(UnityEngine.Mathf.Abs(target.x - rescue.x), 2) +
            UnityEngine.Mathf.Pow(UnityEngine.Mathf.Abs( target.y - rescue.y), 2));
    }
    
    public virtual bool found() {
        // The range is inclusive: a distance equal to radarRange counts as found.
        return !(toTarget() > radarRange);
    }
    
    public virtual bool xBoundary() {
        return !(rescue.x > radarRange) || !(rescue.x < WIDTH - radarRange);
    }
    
    public virtual bool yBoundary() {
        return !(rescue.y > radarRange) || !(rescue.y < HEIGHT - radarRange);
    }

    public virtual void moveCamera() {
        // The camera sits 10 up and 50 units back along the heading, e.g. rescue (225,150) with
        // heading (1,1) gives (175,10,100).
        cameraObject.transform.position = new UnityEngine.Vector3(rescue.x - 50 * direction.dx, 10, rescue.y - 50 * direction.dy);
        cameraObject.transform.LookAt(rescueObject.transform);
    }

    public virtual void drawTarget() {
        UnityEngine.Debug.Log("Target is at " + target.x + " " + target.y);
        targetObject.transform.position = new UnityEngine.Vector3(target.x, 0, target.y);
    }
    
    public virtual void drawRescue() {
        rescueObject.transform.position = new UnityEngine.Vector3(rescue.x, 0, rescue.y);
    }
}
