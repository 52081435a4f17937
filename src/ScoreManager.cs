/*
 * Keeps score and lives in one ScoreManager, whose Awake stores it in the static _self. The static
 * wrappers called by bullets, targets and waves reach it through _self, so Awake must run before
 * any of them is called. Lives are clamped at zero, and reaching zero destroys alvos and shows
 * gameOver with its sound. GameObjectHelper adds a SetActive extension that calls
 * SetActiveRecursively.
 */
using UnityEngine;

public static class GameObjectHelper
{
    public static void SetActive(this GameObject obj,bool b){
        obj.SetActiveRecursively(b);
            }
}

public class ScoreManager : MonoBehaviour {
	public static ScoreManager _self;

    public TextMesh texto;
	public int score = 0;
    public int life = 5;
    public TextMesh textoVida;
    public GameObject alvos;
    public GameObject gameOver;
    public GameObject[] players;
	// Use this for initialization
	void Awake () {

		_self = this;
        textoVida.text =""+life;
	}

	public static int getScore(){
		return _self.score;
	}

    public static void ResetScore( )
    {
        _self.score = 0;
        _self.texto.text = "" + _self.score;
    }

	// Update is called once per frame
	void Update () {
	
	}
	public static void _addScore(int n){
		_self.addScore(n);

	}
	public void addScore(int n){
		score += n;
		texto.text = ""+score;
	}

    public static void _addLife(int n){
        _self.addLife(n);

    }
    public void addLife(int n)
    {
        life += n;
        // Once life is at zero, any further negative call runs startGameOver again.
        if (life <= 0)
        {
            life = 0;
            startGameOver();
        }
        if (textoVida)
        {
            textoVida.text = "" + life;
        }
    }
    public void startGameOver( ){
        if (alvos)
        {
            Destroy(alvos);
        }
            if ( gameOver)
            {
               gameOver.SetActive(true);
                    if(gameOver.audio)
               gameOver.audio.Play();
            }
        
    }
    public static void _startGameOver( ){
        if (_self)
        {
            _self.startGameOver();
        }

    }
	public static GameObject[] _getPlayers(){
		return _self.players;
	}
}
