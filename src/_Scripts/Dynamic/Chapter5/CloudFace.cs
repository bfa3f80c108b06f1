/*
 * Cycles a cloud sprite through five faces, picking one at random every waitTime seconds of real
 * time.
 */
using UnityEngine;

/*
 * 章节5，云彩
 */
public class CloudFace : MonoBehaviour {
	
	private Sprite[]				sprites;
	private SpriteRenderer 			spriteRenderer;
	private float					time;
    private bool                    play = false;

	public int						waitTime = 5;
	
	void Awake () 
	{
		sprites = new Sprite[5];
		
		sprites[0] = Resources.Load<Sprite>("Cloud/cloudface_01");
		sprites[1] = Resources.Load<Sprite>("Cloud/cloudface_02");
		sprites[2] = Resources.Load<Sprite>("Cloud/cloudface_03");
		sprites[3] = Resources.Load<Sprite>("Cloud/cloudface_04");
		sprites[4] = Resources.Load<Sprite>("Cloud/cloudface_05");
		
		spriteRenderer = renderer as SpriteRenderer;

        spriteRenderer.sprite = sprites[0];
	}

    void Start()
    {
        // realtimeSinceStartup ignores Time.timeScale, so faces keep changing even when the time
        // scale is 0.
        time = Time.realtimeSinceStartup + waitTime;
    }
	
	// Update is called once per frame
	void Update () 
	{
		if(Time.realtimeSinceStartup > time)
		{
			time = Time.realtimeSinceStartup + waitTime;
			
			// Picks 0 to 4, so the same face can come up twice in a row; with waitTime 5, a switch
			// at 12 s schedules the next one after 17 s.
			int index = Random.Range(0,sprites.Length);
			
			spriteRenderer.sprite = sprites[index];
		}
	}
}
