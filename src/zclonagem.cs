/*
 * Builds every target layout of the game in one Start call, then hides it. A root object named
 * "clone" gets one Wave component per group, and each Wave's wave field points at a child group
 * object holding copies of the target template. Every block repeats one pattern: add a Wave to the
 * root and set its time and reloadTime, create and place a group, clone targets into it and give
 * each clone a Target score and direction, optional SineMove motion and a gravity-free Rigidbody,
 * then link the group to its Wave and parent it under the root. The Waves sit on the root in
 * creation order, forming four runs of eleven groups split by three empty groups named Fase2,
 * Fase3 and Fase4. Time.timeScale is set to 0 and the whole root is deactivated before Start
 * returns, so nothing built here runs until other code reactivates it.
 */
using UnityEngine;

/// <summary>
/// Keeps no state besides the template reference and does all its work once in Start. The root it
/// creates is a separate scene object, not a child of this one, so the generated hierarchy stays in
/// the scene even if this component's object is destroyed.
/// </summary>
public class zclonagem : MonoBehaviour {

/// <summary>
/// Template copied for every target. Each clone's score and direction are set through
/// GetComponent&lt;Target&gt;() with no null check, so the template needs a Target component. If
/// this field is unassigned, the first Instantiate call throws. Start then stops with the root and
/// the first group already created and still active, and game time not yet paused.
/// </summary>
public GameObject target;
	// Use this for initialization
	void Start () {
		
		//criando o cenario
		GameObject parent = new GameObject();
		// The root carries no geometry. It only owns every Wave component and parents every group.
		// As a fresh GameObject it sits at the world origin with no rotation or scale, so
		// parenting groups under it leaves their world positions unchanged.
		parent.name = "clone";
		// AddComponent on an active object runs the new Wave's Awake and OnEnable right away,
		// before time and reloadTime are assigned below. Those two callbacks therefore see the
		// field defaults, and only later callbacks see the values written here. The same ordering
		// applies to every Wave added further down.
		Wave wave = parent.AddComponent<Wave>();
		wave.time = 0; 
		wave.reloadTime = false;
		                 
		// The group starts as a scene-root object at the origin. Its own position is set before
		// any target is parented to it, and the children's local offsets are measured against that
		// position.
		GameObject fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.133624f, 1.79945f, 5.286686f);
		fase1.name = "Wave1";
		
		//1º clone - "Alvos grandes": Roxo de 10 pontos e movimento direita x esquerda
		GameObject child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The position is written in world space before parenting. Assigning transform.parent
		// keeps the world position and stores an offset instead: (-2.837988, 2.343632, 5.286686)
		// minus the group's (-1.133624, 1.79945, 5.286686) gives a local offset of (-1.704364,
		// 0.544182, 0). Moving the group later carries its targets along by the same amount.
		child1.transform.position = new Vector3(-2.837988f, 2.343632f, 5.286686f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		// The Target found here is the clone's own copy, so changing its score or direction does
		// not touch the template or any other clone.
		Target script = child1.GetComponent<Target>();
		// Writes the Target reference to the Unity console once; it is the only log in Start. If
		// the template has no Target, the log shows null and the score assignment on the next line
		// throws.
		print(script);
		script.score = 10;
		// Pausing game time takes effect immediately, in the middle of building. From now on
		// Time.deltaTime reads 0 and fixed physics steps stop. The last statements of Start set
		// the same value again, so removing only one of the two assignments leaves the outcome
		// unchanged.
		Time.timeScale = 0;
		// Target.direction stays on the x axis for nearly every clone in this method. The only
		// exceptions are four clones in the second run, which use +y, -y and +z.
		script.direction = new Vector3(1.0f, 0.0f, 0.0f);
		// A Rigidbody is added to each clone only after its Target is configured. Gravity is
		// switched off through the object's rigidbody property rather than through AddComponent's
		// return value, so the setting reaches whichever Rigidbody the clone ends up with. With
		// gravity off, the clone stays at its placed height, yet as a non-kinematic body it can
		// still be pushed by collisions.
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
	
		//colocando cada fase como filho do componente pai
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		// From here on the locals wave, fase1, child1 and script are reused by every block. The
		// objects created earlier stay reachable through the root's hierarchy and through the Wave
		// components, so overwriting the variables loses nothing.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.664585f, 3.27487f, 5.286686f);
		fase1.name ="Wave2";
		
		//2º clone - outro alvo grande na mesma parede
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// Unlike the first clone, this one is offset in depth as well: its local offset from the
		// group is (0, 1.143371, 0.532318), since 4.418241 - 3.27487 = 1.143371 and 5.819004 -
		// 5.286686 = 0.532318.
		child1.transform.position = new Vector3(1.664585f, 4.418241f, 5.819004f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// Every Wave in the first run is added in the same way, so their order on the root matches
		// the order of these blocks in the source.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.910631f);
		fase1.name ="Wave3";
		
		//3º clone - 2 alvos cilindricos
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The two clones in this group are worth 30 each, three times the 10 of the large targets
		// in the two groups before.
		child1.transform.position = new Vector3(-3.47651f, 1.491583f, 1.982077f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-2.204516f, 3.005255f, 2.910631f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		wave = parent.AddComponent<Wave>();
		// One of only five nonzero time values in this method. This group gets 4, Wave6 gets 5,
		// and the group after each Fase marker gets 15; every other Wave keeps 0.
		wave.time = 4;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.779857f, 2.847637f, 2.91063f);
		fase1.name ="Wave4";
		//4º clone - 2 alvos cilindricos
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.104084f, 2.789016f, 2.834311f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.28378f, 1.733262f, 1.982076f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-4.059199f, 1.491583f, 8.77096f);
		fase1.name ="Wave5";
		 
		//5º clone - alvo bonus que se move de um lado ao outro
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This bonus clone is the first to get a SineMove. Because it is added at runtime, the
		// component's Awake runs before its direction, speed and range are assigned here. The
		// component order on the clone is Target, SineMove, Rigidbody.
		child1.transform.position = new Vector3(-4.059199f, 1.578549f, 6.654354f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		// Scores in the first run are only 10, 30, 60 and 500. The second run adds 15 and 750.
		script.score = 500;
		script.direction = new Vector3(1.0f,0,0);
		SineMove sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 2f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		wave = parent.AddComponent<Wave>();
		// Time 5 is the only value of its kind; see the note on Wave4's time for the full set.
		wave.time = 5;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 1.892658f);
		fase1.name ="Wave6";
		
		//6º clone - 3 alvos cilindricos em colunas
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The three clones share y and z and differ only in x: 0.4558263, -1.859202 and
		// -0.7144079. That gives gaps of 1.1447941 and 1.1702342. The second one created sits
		// straight above the group's origin, at a local offset of (0, 0.157619, 0).
		child1.transform.position = new Vector3(0.4558263f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-1.859202f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.7144079f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		// reloadTime is true here and on Wave11 of the first run, and false on every other Wave in
		// this method.
		wave.reloadTime = true;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-0.8161674f, 1.995697f, 3.163736f);
		fase1.name ="Wave7";
		
		//7º clone - 5 alvos, 1 bonus e 4 em volta
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This bonus clone reuses the x and y of the Wave5 bonus, moved forward to z 5.233736,
		// with the same SineMove speed of 2 and range of 5.
		child1.transform.position = new Vector3(-4.059199f, 1.578549f, 5.233736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		script.score = 500;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 2f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The four surrounding clones share x and y. They are created at z 3.163736, 6.013636,
		// 1.58738 and 4.875101, not in depth order, so their order under the group does not follow
		// their positions.
		child1.transform.position = new Vector3(-0.8161674f, 2.153315f, 3.163736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.8161674f, 2.153315f, 6.013636f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.8161674f, 2.153315f, 1.58738f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.8161674f, 2.153315f, 4.875101f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// This group takes the name Wave10 even though it comes eighth. The group built two blocks
		// later repeats its name, group position and both targets value for value. The hierarchy
		// therefore holds two objects called Wave10 that cannot be told apart by name; each Wave
		// holds a direct reference to its own group.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave10";
		//8º clone - 2 alvos horizontais, cada um se movendo numa direção alternativa
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.290633f, 1.98766f, 1.791118f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		// Both horizontal clones here share direction (1,0,0) and range 5 and differ only in
		// position and in the sign of speed, 3 versus -3. Any difference in how SineMove moves
		// them comes from that sign alone.
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.9519033f, 1.98766f, 7.292036f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = -3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// Wave9 is built between the two Wave10 groups, so the digits in the group names do not
		// follow their order on the root.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 4.191343f);
		fase1.name ="Wave9";
		
		//9º clone - 3 alvos cilindricos em linha
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The three clones lie on one line at y 1.898621, z 4.191343. The middle x is -0.7144079,
		// with gaps of 2.2390109 to the right and 2.7027881 to the left.
		child1.transform.position = new Vector3(-0.7144079f, 1.898621f, 4.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.524603f, 1.898621f, 4.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.417196f, 1.898621f, 4.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// This repeat of Wave10 matches the earlier one in every value, including speeds 3 and -3
		// and range 5.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave10";
		
		//10º clone - 2 alvos horizontais, cada um se movendo numa direção alternativa
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.290633f, 1.98766f, 1.791118f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.9519033f, 1.98766f, 7.292036f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = -3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// This is the last group of the first run and the second one with reloadTime true. Its
		// bonus is followed by four horizontal clones that share x and y and the same SineMove
		// settings, and differ only in z.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = true;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.182075f, 1.352941f, 6.059132f);
		fase1.name ="Wave11";
		
		//11º clone - 1 alvo bonus e 4 alvos horizontais
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The x value -4.059198 differs from the other bonus positions in this run only in the
		// last digit.
		child1.transform.position = new Vector3(-4.059198f, 1.578549f, 6.848523f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		script.score = 500;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 2f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.182075f, 1.51056f, 4.623152f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.182075f, 1.51056f, 6.059132f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.182075f, 1.51056f, 1.58738f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.182075f, 1.51056f, 2.984501f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
	
		// An empty separator group. Its Wave gets time 0 and its group receives no clones, so
		// whatever reads this Wave finds no targets under it. Fase3 and Fase4 further down follow
		// the same pattern and reuse this position.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.91063f);
		fase1.name ="Fase2";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		wave = parent.AddComponent<Wave>();
		// Time 15 appears only on the first group after each of the three Fase markers.
		wave.time = 15; //Fase 2
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.133624f, 1.79945f, 5.286686f);
		// The first-group names are not uniform across runs ("Wave1 - fase 2", "Wave1 - fase 3",
		// "Wave1 fase 4"). Nothing in this method reads names back, so they only label the
		// hierarchy.
		fase1.name ="Wave1 - fase 2";
		
		//1º clone - "Alvos grandes": Roxo de 10 pontos e movimento direita x esquerda
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This clone differs from the first clone of the first run only in the last digit of y and
		// in sharing its group with a second large target.
		child1.transform.position = new Vector3(-2.837988f, 2.343633f, 5.286686f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		//2º clone - "Alvos grandes": Roxo de 10 pontos e movimento direita x esquerda
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.8226461f, 2.343633f, 5.286686f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;

		
		//colocando cada fase como filho do componente pai
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.664585f, 3.27487f, 5.286686f);
		fase1.name ="Wave2";
		
		//1º clone - mesmos alvos grandes da Fase 1
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This clone is far behind its group: its local z offset is 14.50419 - 5.286686 =
		// 9.217504, while the group itself stays at the first run's position.
		child1.transform.position = new Vector3(1.664585f, 4.418241f, 14.50419f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		//2º clone - mesmos alvos grandes da Fase 1
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-4.174509f, 4.750699f, 14.16899f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.910631f);
		fase1.name ="Wave3";

		//3º clone - 2 alvos cilindricos, uma em pé e outro de ponta-cabeça
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// These two clones, together with the last two of the next group, are the only ones whose
		// Target.direction is off the x axis. This one points along +y.
		child1.transform.position = new Vector3(-3.47651f, 0.721153f, 1.982077f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(0.0f,1.0f,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This clone sits high and to the right at y 3.895088 and gets the opposite vertical
		// direction, -y.
		child1.transform.position = new Vector3(2.19108f, 3.895088f, 2.910631f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(0.0f,-1.0f,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// No new Wave or group is created where the fifth section begins below. This group
		// therefore holds five clones: three large ones worth 10 and two model targets worth 30.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.779857f, 2.847637f, 2.91063f);
		fase1.name ="Wave4";
		//4º clone - 2 alvos grandes em ambos os lados
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.3934505f, 3.282562f, 13.72768f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(5.745721f, 3.282562f, 11.84904f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-7.21939f, 3.282562f, 11.84904f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoGrande";
		script = child1.GetComponent<Target>();
		script.score = 10;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		
		//5º clone - 2 alvos cilindricos, 1 deitado caido pro chao
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// Both model clones sit behind the group, at a local z of about -4.668738 (2.91063 +
		// 1.758108), and their Target.direction is +z.
		child1.transform.position = new Vector3(-2.105951f, 1.888596f, -1.758108f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(0.0f,0.0f,1.0f);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.500772f, 1.888596f, -1.75811f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(0.0f,0.0f,1.0f);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-4.059199f, 1.491583f, 8.77096f);
		fase1.name ="Wave5";
		 
		//6º clone - alvo bonus que se move de um lado ao outro
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This is the fastest and widest SineMove setup in this method: speed 5, range 13. The
		// score is raised to 750 from the 500 of the first-run bonuses.
		child1.transform.position = new Vector3(-6.249237f, 3.572316f, 12.18908f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		script.score = 750;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 5f;
		sine.range = 13f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		
		
		//7º clone - 2 alvos que se movem de um lado ao outro, um para cima e outro para baixo
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.276546f, 3.921675f, 2.910631f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(2.789681f, 1.195107f, 2.910631f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		// This clone mirrors the previous one. It has the same speed 2 and range 4, but its
		// SineMove direction is (-1,0,0) instead of (1,0,0).
		sine.direction = new Vector3(-1.0f,0,0);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 1.892658f);
		fase1.name ="Wave6";
		
		//8º clone - 3 alvos cilindricos em colunas
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// This group holds six clones worth 15 each, half the usual model score. They form two
		// rows, y 1.898621 and y 3.29385, 1.395229 apart, over three columns. They are created out
		// of row order.
		child1.transform.position = new Vector3(0.4558263f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-1.859202f, 3.29385f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-1.859202f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.7144079f, 3.29385f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.455826f, 3.29385f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.7144079f, 1.898621f, 1.892658f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 15;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-0.8161674f, 1.995697f, 3.163736f);
		fase1.name ="Wave7";
		
		//9º clone - 5 alvos, 1 bonus e 4 em volta
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// The bonus here moves with speed 3 and range 8, wider than the first run's bonuses at
		// range 5, while keeping a score of 500.
		child1.transform.position = new Vector3(-5.335654f, 2.313758f, 5.263736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		script.score = 500;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 8f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-2.703684f, 2.2997f, 4.163736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		// For these four clones, SineMove's direction (0,0,-1) differs from their Target.direction
		// (1,0,0). The two components are given separate axes, so changing one does not change the
		// other.
		sine.direction = new Vector3(0.0f,0,-1.0f);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-1.611206f, 2.2997f, 4.163736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(0.0f,0,-1.0f);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.1168338f, 2.2997f, 4.163736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(0.0f,0,-1.0f);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(0.9786592f, 2.2997f, 4.163736f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(0.0f,0,-1.0f);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		// The name Wave8 appears from this run on; the first run has no group of that name.
		fase1.name ="Wave8";
		//10º clone - 2 alvos verticais acima e abaixo do centro
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(2.920682f, 5.130041f, 4.133606f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoVertical";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		// All three vertical clones use SineMove direction (0,-1,0) with range 4. The third one's
		// speed is -2 while the first two use 2.
		sine.direction = new Vector3(0,-1.0f,0);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-4.863791f, 5.130041f, 4.133605f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoVertical";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(0,-1.0f,0);
		sine.speed = 2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.8136907f, 1.926998f, 4.133606f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoVertical";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(0,-1.0f,0);
		// The negative speed is the only setting that distinguishes this clone's SineMove from the
		// other two; its position is centred low rather than placed high.
		sine.speed = -2f;
		sine.range = 4f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 4.191343f);
		fase1.name ="Wave9";
		
		//11º clone - 3 alvos cilindricos em linha
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// These six clones form two rows over the same three x values. The front row sits at y
		// 1.57903, z 5.191343, and the back row at y 2.110849, z 3.691343, so the step between
		// rows is 0.531819 in y and -1.5 in z.
		child1.transform.position = new Vector3(1.524603f, 1.57903f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.417196f, 1.57903f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.7144079f, 1.57903f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.7144079f, 2.110849f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.524603f, 2.110849f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.417196f, 2.110849f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave10";
		
		//12º clone - 2 alvos horizontais, cada um se movendo numa direção alternativa
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// These SineMove speeds of 1.5 and -1.5 are half the 3 and -3 used for the same pairing in
		// the first run. The clones are also spread wider in x.
		child1.transform.position = new Vector3(-2.853281f, 1.98766f, 1.791118f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 1.5f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(3.019551f, 1.98766f, 7.292036f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoHorizontal";
		script = child1.GetComponent<Target>();
		script.score = 60;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = -1.5f;
		sine.range = 5f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.182075f, 1.352941f, 6.059132f);
		fase1.name ="Wave11";
		
		
		//13º clone - 1 alvo bonus e 6 alvos cilindricos
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		// Another bonus worth 750, using speed 3 and range 8, followed by six static model clones
		// scattered on three depth planes.
		child1.transform.position = new Vector3(-5.586863f, 1.727921f, 6.848523f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoBonus";
		script = child1.GetComponent<Target>();
		script.score = 750;
		script.direction = new Vector3(1.0f,0,0);
		sine = child1.AddComponent<SineMove>();
		sine.direction = new Vector3(1.0f,0,0);
		sine.speed = 3f;
		sine.range = 8f;
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.417196f, 3.241972f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.524603f, 0.8732553f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-1.067245f, 3.181333f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-3.416775f, 1.38042f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(-0.9626505f, 1.259156f, 5.191343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		child1 = (GameObject) Instantiate(target, transform.position, transform.rotation);
		child1.transform.position = new Vector3(1.524603f, 2.768609f, 3.691343f);
		child1.transform.parent = fase1.transform;
		child1.name = "AlvoModelo";
		script = child1.GetComponent<Target>();
		script.score = 30;
		script.direction = new Vector3(1.0f,0,0);
		child1.AddComponent<Rigidbody>();
		child1.rigidbody.useGravity = false;
		
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
	
		// The second empty separator, built exactly like Fase2.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.91063f);
		fase1.name ="Fase3";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		// Every one of the eleven groups in this run and in the next has no clones. Each is just a
		// Wave with time and reloadTime plus an empty positioned group. Giving a group targets
		// means instantiating clones into fase1 before its link to the Wave, as the earlier blocks
		// do.
		wave = parent.AddComponent<Wave>();
		wave.time = 15;//Fase 3
		wave.reloadTime = false;
		fase1 = new GameObject();
		// Only this first group's y (3.398625) differs from the matching group of the other runs,
		// which use 1.79945.
		fase1.transform.position = new Vector3(-1.133624f, 3.398625f, 5.286686f);
		fase1.name ="Wave1 - fase 3";
		

		
		//colocando cada fase como filho do componente pai
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		// Group positions in this run repeat the earlier runs group for group, including the two
		// groups at (-3.290633, 1.830041, 1.922949).
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.664585f, 3.27487f, 5.286686f);
		fase1.name ="Wave2";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		

		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.910631f);
		fase1.name ="Wave3";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.779857f, 2.847637f, 2.91063f);
		fase1.name ="Wave4";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-4.059199f, 1.491583f, 8.77096f);
		fase1.name ="Wave5";
		 
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 1.892658f);
		fase1.name ="Wave6";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
	
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-0.8161674f, 1.995697f, 3.163736f);
		fase1.name ="Wave7";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave8";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 4.191343f);
		fase1.name ="Wave9";
		

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave10";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		 
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.182075f, 1.352941f, 6.059132f);
		fase1.name ="Wave11";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
	
		// The third and last separator, identical to Fase2 and Fase3.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.91063f);
		fase1.name ="Fase4";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		// Time 15 again marks the first group after a separator.
		wave = parent.AddComponent<Wave>();
		wave.time = 15;//Fase 4
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.133624f, 1.79945f, 5.286686f);
		// This run's groups mirror the third run in names, positions and settings. The only
		// differences are this first group's name and y value.
		fase1.name ="Wave1 fase 4";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.664585f, 3.27487f, 5.286686f);
		fase1.name ="Wave2";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		

		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-2.204516f, 2.847637f, 2.910631f);
		fase1.name ="Wave3";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(1.779857f, 2.847637f, 2.91063f);
		fase1.name ="Wave4";
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-4.059199f, 1.491583f, 8.77096f);
		fase1.name ="Wave5";
		
		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 1.892658f);
		fase1.name ="Wave6";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
	
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-0.8161674f, 1.995697f, 3.163736f);
		fase1.name ="Wave7";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave8";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-1.859202f, 1.741002f, 4.191343f);
		fase1.name ="Wave9";
		

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.290633f, 1.830041f, 1.922949f);
		fase1.name ="Wave10";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		 
		
		
		
		// The final Wave is the 47th added to the root: four runs of eleven plus three separators.
		wave = parent.AddComponent<Wave>();
		wave.time = 0;
		wave.reloadTime = false;
		fase1 = new GameObject();
		fase1.transform.position = new Vector3(-3.182075f, 1.352941f, 6.059132f);
		fase1.name ="Wave11";

		wave.wave = fase1.transform;
		fase1.transform.parent = parent.transform;
		
		
		
		// The global timeScale stays at 0 after Start. Game time is paused for every script in the
		// scene until some other code sets it back.
		Time.timeScale = 0;
		// SetActiveRecursively sets each descendant's own active flag, not just the root's.
		// Reactivating only the root would leave the groups and targets inactive. Since this
		// happens within the same Start, the new Wave, Target and SineMove components do not reach
		// Start or Update until their objects are active again.
		parent.SetActiveRecursively(false); 
	}
	
	
}
