using System.Linq;
using UnityEngine;

// The engine's part: the level that a scene would hold, laid out in code with the fields set as the
// inspector would. The player walks along z through a trigger every four units to the tower.
public static class Level
{
	public static GameObject Player, Plane, Tower;
	public static Animator[] Animators = new Animator[8];
	public static BuyFullGame Buy;
	public static EnamleCollider Walls;
	public static EnamleOFF Doors;
	public static UITregger Message;

	public static GameObject Box(float x, float z, float size = 1)
	{
		var box = new GameObject();
		box.transform.position = new Vector3(x, 0, z);
		box.AddComponent<BoxCollider>().size = new Vector3(size, size, size);
		return box;
	}

	static T Trigger<T>(float z) where T : MonoBehaviour, new() => Box(0, z, 2).AddComponent<T>();

	static GameObject Shown(GameObject obj)
	{
		obj.AddComponent<MeshRenderer>();
		return obj;
	}

	public static void WalkTo(float z, int frames = 1)
	{
		Player.transform.position = new Vector3(0, 0, z);
		for (int i = 0; i < frames; i++)
			Engine.Frame();
	}

	public static GameObject[] Bullets() => Engine.Scene.Where(o => o.GetComponent<bulletEl>()).ToArray();

	public static void Build()
	{
		Engine.Scene.Clear();
		Time.timeScale = 1;
		Player = Box(0, 0);
		Player.tag = "Player";
		for (int i = 0; i < 8; i++)
			(Animators[i] = new GameObject().AddComponent<Animator>()).enabled = false;
		Trigger<AnimatorActiv>(4).anim = Animators;

		Buy = Trigger<BuyFullGame>(8);
		Buy.Canvas = new GameObject().AddComponent<Canvas>();

		var plane = Trigger<CreatePlane>(12);
		plane.Plane = Plane = Shown(new GameObject());
		plane.startPos = new Vector3(0, -10, 12);
		plane.NewPos = new Vector3(0, -1, 12);

		Walls = Trigger<EnamleCollider>(16);
		Walls.Obj1 = Box(-10, 14);
		Walls.Obj2 = Box(-10, 16);
		Walls.Obj3 = Box(-10, 18);

		Doors = Trigger<EnamleOFF>(20);
		Doors.obj1 = Shown(Box(10, 19));
		Doors.obj2 = Shown(Box(10, 21));

		Message = Trigger<UITregger>(24);
		Message.MasegeCanvas = new GameObject().AddComponent<Canvas>();

		// The bullet prefab is kept out of the scene.
		var bullet = new GameObject();
		bullet.AddComponent<bulletEl>().speed = 0.5f;
		Engine.Scene.Remove(bullet);

		Tower = Box(5, 36, 2);
		var tower = Tower.AddComponent<EnemyTower>();
		tower.BulletElectro = bullet;
		tower.firePoint = Tower;
		tower.target = Player;
		tower.distance = 8;
		tower.delayTime = 0.05f;
	}
}
