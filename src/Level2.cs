/*
 * Runs a three-stage drag-to-treat sequence on a UI face. Each tool has a begin, drag and drop
 * handler: the tool follows the pointer, and while it is near a hit target it raises a 0–1
 * progress value, shown by stretching slide on x and fading masks, dust, spots or brows. When a
 * tool finishes, it goes back to pos, the slide resets, and the next tool and hint are unlocked.
 * Stage one alternates the shower with soap, brush and steamer, steered by showerMode, and the
 * CanRub and CanScrub flags decide which drag handler responds. Set2 and Set3 swap tool sets
 * between stages after completion enables next1 and next2, and stage three adds cucumber placement
 * and a countdown driven by InvokeRepeating.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Level2 : MonoBehaviour {

	/// <summary>
	/// Tool slots by index as used here: 0 soap, 1 shower, 2 first brush, 3 steamer, 4 spot tool, 5
	/// clipper, 6 second brush, 7 cucumber stack, 8 rose.
	/// </summary>
	public Transform[] Items;
	/// <summary>
	/// Hint indices are reused across stages: index 1 marks the shower and later the spot tool, and
	/// indices 5 and 6 mark the two cucumber taps.
	/// </summary>
	public Transform[] HintObjects;
	public Camera MainCamera;
	/// <summary>
	/// Shower progress rises by 0.002 per drag event near fHit, so about 500 such events fill it;
	/// the other tools' completion handlers set it back to 0 so the next shower pass starts empty.
	/// </summary>
	public float showerTime;
	/// <summary>
	/// One home position is shared by every tool: each begin-drag handler overwrites it, and drop
	/// or completion snaps the dragged item back to it, so it relies on one drag at a time.
	/// </summary>
	public Vector3 pos ;
	/// <summary>
	/// CanRub gates the shower, spot and second-brush drags; CanScrub gates the soap, first brush,
	/// steamer, clipper and rose drags.
	/// </summary>
	public bool CanRub;
    public  Transform loader;
	public Transform slide;
    public ParticleSystem showerPart;
	public  bool CanScrub;
	/// <summary>
	/// Shared progress for every non-shower tool. It is zeroed on shower completion in modes 1 to 3
	/// and in Set3; in mode 0 the soap starts from its default 0.
	/// </summary>
	public float time;
	public Transform fHit;
	public Transform maskSoap;
	/// <summary>
	/// Chooses what the shower fades and which tool it unlocks on completion: 0 at start leads to
	/// the soap, 1 to the first brush, 2 to the steamer, and 3 later to the rose.
	/// </summary>
	public int showerMode;
    public Transform pinkMask;
    public Transform next1;
	public Transform DecorOne;
	public Transform DecorTwo;
	public ParticleSystem streamPart;
    /// <summary>
    /// dragPimp reads indices 0 to 11, so at least twelve spots are needed.
    /// </summary>
    public Transform [] pimp;
	public Transform dust1;
	public Transform dust2;
   
    public Transform water ;
    public Transform pHit;
    public Transform EyeImage;
    public Sprite[] EyeSprites;
	public ParticleSystem hairPart;
	public  Transform[] eyeBrow;
	public Transform pHit2;
	public Transform next2;
    public Transform DecorThree;
    public Transform DecorFour;
	public Transform VioletMask;

     public GameObject showSnd , RubSound , soapSnd , RevealObject , pickSnd , CutSound;
	
	public Sprite[] cucumSp;
	public Transform[] cucum;
	/// <summary>
	/// Counts cucumbers in play: it goes up when a drag starts and down on a missed drop and on
	/// each click-to-remove; reaching 2 starts the timer.
	/// </summary>
	public int cCount;
	/// <summary>
	/// During a cucumber drag, dummy is what follows the pointer; Items[7] only changes sprite.
	/// </summary>
	public Transform dummy;

	public Text disp;
	/// <summary>
	/// The countdown starts at 4:59, and timer decrements sec once per call.
	/// </summary>
	public int sec = 59;
	public int min = 04;
	public Transform timeDisp;
    public Transform rose;
    /// <summary>
    /// Makes setCucu act only on its first call.
    /// </summary>
    public bool rCount;
    public Transform next3;
   
	
	
	
	/// <summary>
	/// Opens stage one with only the shower draggable; showerMode starts at its default 0, so the
	/// first shower pass leads to the soap.
	/// </summary>
	public void Start () {

		pet.Visible(HintObjects[1], true);
        pet.Drag(Items[1],true);
        CanRub = true;

	}

    /// <summary>
    /// Stores the shower's home position before tilting it, so stopDragShower and completion can
    /// put it back, then starts spray emission and sound.
    /// </summary>
    public void beginDragShower()
	{
		pet.Visible(HintObjects[1] , false);
		pos = Items[1].transform.position;
		Items[1].transform.Rotate(new Vector3( 0,0,-90));
		pet.Visible(loader,true);
		showerPart.enableEmission = true;
        pet.Sound(showSnd,true);


    }

	public void startDragShower()
	{
		if (CanRub)
		{
			// Distance is taken before the item moves to the pointer, so the proximity check uses
			// its position from the previous drag event.
			float dist = Vector3.Distance( fHit.transform.position ,Items[1].transform.position);
			// The z of 100 sets the depth at which the screen point is projected into the world.
			Items[1].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			if (dist < 25)
			{ pet.changeSprite(EyeImage , EyeSprites[1]);
				// Each event near fHit raises showerTime and water opacity by 0.002 and lowers
				// dust1 by 0.001, so about 500 events complete a pass.
				showerTime += 0.002f;
				water.GetComponent<CanvasGroup>().alpha =  water.GetComponent<CanvasGroup>().alpha  + 0.002f ;
				dust1.GetComponent<CanvasGroup>().alpha =  dust1.GetComponent<CanvasGroup>().alpha - 0.001f;
				var scale = slide.transform.localScale;
				scale.x = showerTime;
				slide.transform.localScale = scale;
			// In mode 1, dust1 loses another 0.001, for 0.002 per event in total, and maskSoap
			// fades at the rate the soap built it up; modes 2 and 3 fade at 0.004, twice as fast.
			if (showerMode == 1)
			{ 	dust1.GetComponent<CanvasGroup>().alpha = dust1.GetComponent<CanvasGroup>().alpha - 0.001f;
				maskSoap.GetComponent<CanvasGroup>().alpha = maskSoap.GetComponent<CanvasGroup>().alpha - 0.002f;
			}else if (showerMode == 2)
			{ pinkMask.GetComponent<CanvasGroup>().alpha = pinkMask.GetComponent<CanvasGroup>().alpha - 0.004f; }
			else if (showerMode == 3)
			{ VioletMask.GetComponent<CanvasGroup>().alpha =
					VioletMask.GetComponent<CanvasGroup>().alpha - 0.004f; 
				dust2.GetComponent<CanvasGroup>().alpha = dust2.GetComponent<CanvasGroup>().alpha - 0.004f;
			}

	}

}	if (showerTime >=1)
		{	
				Items[1].transform.position = pos;
				CanRub = false;
				pet.Sound(showSnd , false);
				pet.changeSprite(EyeImage , EyeSprites[0]);
				pet.Drag(Items[1] , false);
				var rotation = Items[1].transform.rotation;
				rotation.z = 0;
				Items[1].transform.rotation = rotation;
	    		pet.Visible(loader,false);
				var reset = slide.transform.localScale;
				reset.x = 0;
				slide.transform.localScale = reset;
				showerPart.enableEmission = false;
				pet.alphaDown( water , 3);
			// Mode 0 leaves time alone and relies on its initial 0; the other modes reset it
			// because the previous tool left it at 1 or more.
			if (showerMode == 0)
			{
				pet.Drag(Items[0], true);
				pet.Visible(HintObjects[0], true);
				CanScrub = true;
			}
			else if (showerMode == 1)
			{
				pet.Drag(Items[2], true);
				pet.Visible(HintObjects[2], true);
				CanScrub = true;
				time = 0;
			}
			else if (showerMode ==2)
			{  pet.Drag(Items[3], true);
				pet.Visible(HintObjects[3], true);
				CanScrub = true;
				time = 0;
			}
			else if(showerMode == 3)
			{   pet.Drag(Items[8], true);
				pet.Visible(HintObjects[3], true);
				CanScrub = true;
				time = 0;
				
			}
			
		}

	}

	 /// <summary>
	 /// Puts the shower back and stops spray and sound, but keeps showerTime, so a later drag
	 /// resumes the pass.
	 /// </summary>
	 public void stopDragShower()
	{  
		 pet.changeSprite(EyeImage , EyeSprites[0]);
		Items[1].transform.position = pos;
		var rotation = Items[1].transform.rotation;
		rotation.z = 0;
		Items[1].transform.rotation = rotation;
		showerPart.enableEmission = false;
	    pet.Sound(showSnd , false);
	   
	}
       public void bDragSoap()
	{
		pet.Visible(HintObjects[0] , false);
		pos = Items[0].transform.position;
		pet.Visible(loader , true);
        pet.Sound(soapSnd , true);
       
    }
	public void dragSoap()
	{
		float dist  =Vector3.Distance(fHit.transform.position, Items[0].transform.position);
		if (CanScrub)
		{  
			Items[0].transform.position = MainCamera.ScreenToWorldPoint( new Vector3(Input.mousePosition.x , Input.mousePosition.y , 100));
			if (dist < 25)
			{   pet.changeSprite(EyeImage , EyeSprites[1]);
				time += 0.002f;
				var scale = slide.transform.localScale;
				scale.x = time;
				slide.transform.localScale = scale;
				// maskSoap opacity tracks time directly, so the soap layer reaches full opacity
				// just as the step completes.
				maskSoap.GetComponent<CanvasGroup>().alpha = time;
				// Completion hands control back to the shower with showerMode 1 and showerTime 0,
				// so the next pass fades maskSoap away.
				if (time >= 1)
				{    CanScrub = false;
					pet.changeSprite(EyeImage , EyeSprites[0]);
					pet.Visible(loader, false);
					var reset = slide.transform.localScale;
					reset.x = 0;
					slide.transform.localScale = reset;
					Items[0].transform.position = pos;
					pet.Drag(Items[0], false);
					showerTime = 0;
					pet.Sound(soapSnd , false);
					CanRub = true;
					pet.Drag(Items[1], true);
					pet.Visible(HintObjects[1], true);
					showerMode = 1;
				}          
			}
			}

	}
	/// <summary>
	/// Returns the soap but keeps time, so progress carries over between drags.
	/// </summary>
	public void dropSoap() { 
		   pet.Sound(soapSnd, false);
		   pet.changeSprite(EyeImage , EyeSprites[0]);
		   Items[0].transform.position = pos; }
    public void bDragBrush1()
	{   pet.Sound(RubSound, true);
		pet.Visible(HintObjects[2] , false);
		pos = Items[2].transform.position;
		pet.Visible(loader , true);
	}
	public void dragBrush1()
	{
		float dist = Vector3.Distance(fHit.transform.position, Items[2].transform.position);
		if (CanScrub)
		{
			Items[2].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			if (dist < 25)
			{   pet.changeSprite(EyeImage , EyeSprites[1]);
				time += 0.002f;
				var scale = slide.transform.localScale;
				scale.x = time;
				slide.transform.localScale = scale;
				// Same pattern as the soap: pinkMask opacity equals time, and completion sets
				// showerMode 2 so the next shower pass fades it.
				pinkMask.GetComponent<CanvasGroup>().alpha = time;
				if (time >= 1)
				{   pet.changeSprite(EyeImage , EyeSprites[0]);
					CanScrub = false;
					pet.Visible(loader, false);
					var reset = slide.transform.localScale;
					reset.x = 0;
					slide.transform.localScale = reset;
					pet.Sound(RubSound , false);
					Items[2].transform.position = pos;
					pet.Drag(Items[2], false);
					showerTime = 0;
					CanRub = true;
					pet.Drag(Items[1], true);
					pet.Visible(HintObjects[1], true);
					showerMode = 2; 
				}
					 
			}
			}

	}
	public void dropBrush1() {
		pet.changeSprite(EyeImage , EyeSprites[0]);
		Items[2].transform.position = pos;
		pet.Sound(RubSound , false);

	}
	 public void bDragSteamer()
	{
		pet.Visible(HintObjects[3] , false);
		pos = Items[3].transform.position;
		pet.Visible(loader , true);
		streamPart.enableEmission = true;
	}
	public void dragStreamer()
	{
		float dist = Vector3.Distance(fHit.transform.position, Items[3].transform.position);
		if (CanScrub)
		{
			Items[3].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			// The steamer accepts a larger radius of 40 and changes no mask, only progress.
			if (dist < 40)
			{    pet.changeSprite(EyeImage , EyeSprites[1]);
				time += 0.002f;
				var scale = slide.transform.localScale;
				scale.x = time;
				slide.transform.localScale = scale;
			
				// Finishing the steamer ends stage one: it sets showerMode 3 and CanRub for later
				// steps and enables next1 instead of another tool.
				if (time >= 1)
				{    pet.changeSprite(EyeImage , EyeSprites[0]);
					CanScrub = false;
					streamPart.enableEmission = false;
					pet.Visible(loader, false);
					var reset = slide.transform.localScale;
					reset.x = 0;
					slide.transform.localScale = reset;
					Items[3].transform.position = pos;
					pet.Drag(Items[3], false);
					showerTime = 0;
					CanRub = true;
					showerMode = 3;
					pet.Enable(next1, true);

				}
					
			}
		}
	} 
	public void dropStreamer() { 
		pet.changeSprite(EyeImage , EyeSprites[0]);
		Items[3].transform.position = pos; 
		streamPart.enableEmission = false;
	}
	/// <summary>
	/// Disables the four stage-one tools and next1, hides the first decor pair, enables the spot
	/// tool with HintObjects[1] and shows the clipper; CanRub is still true from the steamer
	/// finish, and dragPimp needs it.
	/// </summary>
	public void Set2()
	{   for (int i = 0; i < 4; i++)
		 pet.Enable(Items[i], false);

		pet.Enable(next1, false);
		pet.Visible(DecorOne, false);
		pet.Visible(DecorTwo, false);
		pet.Enable(Items[4], true);
		pet.Visible(HintObjects[1], true);
		pet.Visible(Items[5], true);
	}
    public void bDragPimp() { pet.Visible(HintObjects[1], false);
		pos = Items[4].transform.position;
		pet.Visible(loader , true);
		 pet.Sound(RubSound , true);
	
	}
	public void dragPimp()
	{
		if (CanRub)
		{  Items[4].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			// Each spot within 1.5 of pHit that is not yet at 0 loses 0.2 opacity per event, so a
			// spot needs five touches.
			for (int i = 0; i < 12; i++)
			{ float dist = Vector3.Distance(pHit.transform.position, pimp[i].transform.position);
				if (dist < 1.5f)
				{ if (pimp[i].GetComponent<CanvasGroup>().alpha != 0)
					{ pimp[i].GetComponent<CanvasGroup>().alpha = pimp[i].GetComponent<CanvasGroup>().alpha - 0.2f;

						var a1 = pimp[0].GetComponent<CanvasGroup>().alpha;
						var a2 = pimp[1].GetComponent<CanvasGroup>().alpha;
						var a3 = pimp[2].GetComponent<CanvasGroup>().alpha;
						var a4 = pimp[3].GetComponent<CanvasGroup>().alpha;
						var a5 = pimp[4].GetComponent<CanvasGroup>().alpha;
						var a6 = pimp[5].GetComponent<CanvasGroup>().alpha;
						var a7 = pimp[6].GetComponent<CanvasGroup>().alpha;
						var a8 = pimp[7].GetComponent<CanvasGroup>().alpha;
						var a9 = pimp[8].GetComponent<CanvasGroup>().alpha;
						var a10 = pimp[9].GetComponent<CanvasGroup>().alpha;
						var a11 = pimp[10].GetComponent<CanvasGroup>().alpha;
						var a12 = pimp[11].GetComponent<CanvasGroup>().alpha;

						// Progress is one minus the average spot opacity: with six spots cleared
						// and six untouched, total is 0.5 and time is 0.5.
						var total = (a1 + a2 + a3 + a4 + a5 + a6 + a7 + a8 + a9 + a10 + a11 + a12) / 12;
						 time = 1 - total;
						var scale = slide.transform.localScale;
						scale.x = time;
						slide.transform.localScale = scale;

						print(1 - total);
					}
					// This check runs for any spot in range, including one already cleared, so the
					// finish can fire while the tool sits over a cleared spot.
					if (time >= 1)
					{  CanRub = false;
						pet.Visible(loader, false);
						var reset = slide.transform.localScale;
						reset.x = 0;
						slide.transform.localScale = reset;
						Items[4].transform.position = pos;
                        pet.Sound(RubSound , false);
						pet.Drag(Items[4], false);
						showerTime = 0; 
						// Switches from CanRub to CanScrub because dragClipper is gated by
						// CanScrub.
						CanScrub = true;
                         
						pet.Drag(Items[5], true);
						pet.Visible(HintObjects[2], true);
						showerMode = 3;



					}
				}	
			}
		}
	}
	public void dropPimp() { Items[4].transform.position = pos;  pet.Sound(RubSound , false); }
	public void bDragClipper()
	{   pet.Visible(HintObjects[2], false);
		pos = Items[5].transform.position;
		pet.Visible(loader, true);
		pet.Sound(CutSound , true);
	}
	public void dragClipper()
	{  if (CanScrub)
		{Items[5].transform.localScale = new Vector3( 0.8f, 0.8f, 0.8f); Items[5].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			for (int i = 0; i < 2; i++)
			{
				 
				 
				float dist = Vector3.Distance(pHit2.transform.position, eyeBrow[i].transform.position);
				// Each brow within 10 of pHit2 loses 0.002 per event, about 500 events per brow,
				// and progress is one minus their average; hair particles and the clipper
				// animation run only while a brow in range still has opacity.
				if (dist < 10)
				{   if (eyeBrow[i].GetComponent<CanvasGroup>().alpha != 0)
					{ eyeBrow[i].GetComponent<CanvasGroup>().alpha = eyeBrow[i].GetComponent<CanvasGroup>().alpha - 0.002f;

						
						var a1 = eyeBrow[0].GetComponent<CanvasGroup>().alpha;
						var a2 = eyeBrow[1].GetComponent<CanvasGroup>().alpha;
						
						var total = (a1 + a2) / 2;
						time = 1 - total;
						hairPart.enableEmission = true;
						
						var scale = slide.transform.localScale;
						scale.x = time;
						slide.transform.localScale = scale;

						print(1 - total);
						pet.Animate(Items[5].GetComponent<Animator>(), "clipper");

                    }else {hairPart.enableEmission = false;
						pet.Animate(Items[5].GetComponent<Animator>(), "New State"); }
					// Completion restores the clipper's position, scale and animation state, stops
					// the particles and enables next2 to leave stage two.
					if (time >= 1)
					{   CanScrub = false;
						pet.Visible(loader, false);
						var reset = slide.transform.localScale;
						reset.x = 0;
						slide.transform.localScale = reset;
						pet.Sound(CutSound, false);
						Items[5].transform.position = pos;
						hairPart.enableEmission = false;
						Items[5].transform.localScale = new Vector3(1f, 1f, 1f);
						pet.Animate(Items[5].GetComponent<Animator>(), "New State");
						pet.Drag(Items[5], false);
						showerTime = 0;
						showerMode = 3;
						pet.Enable(next2, true);

					}
				}	
			}
		}
	}
	/// <summary>
	/// Undoes the drag-time scale, particles and animation, but keeps time and brow opacity.
	/// </summary>
	public void dropClipper() { Items[5].transform.position = pos;pet.Sound(CutSound, false);
		hairPart.enableEmission = false;
		Items[5].transform.localScale = new Vector3(1f, 1f, 1f);
		pet.Animate(Items[5].GetComponent<Animator>(), "New State");
		}
	/// <summary>
	/// Disables the stage-two tools and next2, shows the second decor pair, enables the second
	/// brush with HintObjects[0], and shows the cucumber, shower and rose; it also resets CanRub
	/// and time for dragBrush2.
	/// </summary>
	public void Set3()
	{
		for (int i = 4; i < 6; i++)
			pet.Enable(Items[i], false);

		pet.Enable(next2, false);
		pet.Visible(DecorThree, true);
		pet.Visible(DecorFour, true);
		pet.Enable(Items[6], true);
		pet.Visible(HintObjects[0], true);
		pet.Visible(Items[7], true);
        pet.Visible(Items[1], true);
        pet.Visible(Items[8], true);
        CanRub = true;
        time = 0;

	}
	public void bDragBrush2()
	{
		pet.Visible(HintObjects[0],false);
		pos = Items[6].transform.position;
		pet.Visible(loader,true);
		pet.Sound(RubSound, true);
	}
	public void dragBrush2()
	{
		float dist = Vector3.Distance(fHit.transform.position, Items[6].transform.position);
		if (CanRub)
		{
			Items[6].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			if (dist < 25)
			{    pet.changeSprite(EyeImage , EyeSprites[1]);
				time += 0.002f;
				var scale = slide.transform.localScale;
				scale.x = time;
				slide.transform.localScale = scale;
				// VioletMask builds up with time. Finishing unlocks the cucumber stack with
				// HintObjects[2] and leaves showerMode at 3, so a later shower pass fades
				// VioletMask and dust2.
				VioletMask.GetComponent<CanvasGroup>().alpha = time;
				if (time >= 1)
				{  CanRub = false;
					pet.changeSprite(EyeImage , EyeSprites[0]);
					pet.Visible(loader, false);
					var reset = slide.transform.localScale;
					reset.x = 0;
					slide.transform.localScale = reset;
					Items[6].transform.position = pos;
					pet.Sound(RubSound , false);
					pet.Drag(Items[6], false);
					showerTime = 0;
					pet.Drag(Items[7], true);
					pet.Visible(HintObjects[2], true);
					showerMode = 3;
				}
			}
			}
	}
	public void dropBrush2() {  
		pet.changeSprite(EyeImage , EyeSprites[0]);
		Items[6].transform.position = pos;
		pet.Sound(RubSound , false);
	}
	/// <summary>
	/// Counts the cucumber as taken before the drop decides, and stores dummy's position so it can
	/// snap back.
	/// </summary>
	public void bDragCucumber()
	{
		pet.Visible(HintObjects[2] , false);
		cCount++;
		pet.changeSprite(Items[7], cucumSp[cCount]);
		pos = dummy.transform.position;
	}
	public void dragCucumber()
	{
		dummy.transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
	}
	/// <summary>
	/// The break means only the first slot whose opacity is not 1 is tried: a drop within 10 shows
	/// it, while a miss gives the cucumber back by decrementing cCount. Either way, dummy returns
	/// home.
	/// </summary>
	public void dropCucumber()
	{ for (int i = 0; i < 2; i++)
		{ if (cucum[i].GetComponent<CanvasGroup>().alpha != 1)
			{
				float dist = Vector3.Distance(dummy.transform.position, cucum[i].transform.position);
				if (dist < 10)
				{
					pet.Visible(cucum[i], true);
					pet.Sound(pickSnd, true);
					dummy.transform.position = pos;
                    pet.changeSprite(EyeImage , EyeSprites[1]);
                } else
				{
					cCount--;
					pet.changeSprite(Items[7], cucumSp[cCount]);
				}
				dummy.transform.position = pos;
			break;
			}
		}
		// Once cCount reaches 2, the timer starts after 0.5 s and repeats every 0.05 s, so each
		// displayed second lasts 0.05 s of real time.
		if (cCount == 2){
			CanRub = true;
			pet.Drag(Items[7], false);
			InvokeRepeating("timer", 0.5f, 0.05f);
			pet.Visible(timeDisp, true);
}
	}
	/// <summary>
	/// When sec is 0, the minute rolls over to 59 before the decrement. At 0:01 the repeat is
	/// cancelled, timeDisp is hidden and setCucu runs; the final decrement still writes the
	/// unpadded text 0:0.
	/// </summary>
	public void timer()
	{ if(sec== 0){min--; sec = 59;}
		if (min == 0 && sec == 1)
		{
			CancelInvoke("timer");
			pet.Visible(timeDisp, false);
			setCucu();
		}
		sec--;
		disp.text = min + ":" + sec;

	}
	/// <summary>
	/// Makes the first placed cucumber clickable and shows HintObjects[5].
	/// </summary>
	public void setCucu()
	{
		if(!rCount)
		{rCount = true;
		pet.Enable(cucum[0],true);
		pet.Visible(HintObjects[5], true);}
    }
	 /// <summary>
	 /// The first removal passes the click target and hint on to the second cucumber and lowers
	 /// cCount to 1, updating the stack sprite.
	 /// </summary>
	 public void clickCucum1()
	{
		pet.Enable(cucum[1], true);
		pet.Visible(HintObjects[6], true);
		pet.Visible(HintObjects[5], false);
		pet.Enable(cucum[0], false);

		pet.Sound(pickSnd, true);
		cCount--;
		pet.changeSprite(Items[7], cucumSp[cCount]);
	}
	/// <summary>
	/// The second removal brings cCount to 0 and re-enables the shower, whose completion in mode 3
	/// unlocks the rose.
	/// </summary>
	public void clickCucum2()
{
		pet.Enable(cucum[1], false);
		pet.Visible(HintObjects[6], false);
		pet.Drag(Items[1], true);
		pet.Visible(HintObjects[1], true);
		pet.Sound(pickSnd, true);
		cCount--;
		pet.changeSprite(Items[7], cucumSp[cCount]);
	}
    public void bDragRose()
{
		pet.Visible(HintObjects[3] , false);
		pos = Items[8].transform.position;
		pet.Visible(loader , true);
		pet.Sound(RubSound, true);

    }
	public void dragRose()
	{
		float dist = Vector3.Distance(fHit.transform.position, Items[8].transform.position);
		if (CanScrub)
		{
			Items[8].transform.position = MainCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 100));
			if (dist < 25)
			{   pet.changeSprite(EyeImage , EyeSprites[1]);
				time += 0.002f;
				var scale = slide.transform.localScale;
				scale.x = time;
				slide.transform.localScale = scale;
				// Rose opacity equals time; completion enables next3 instead of another tool.
				rose.GetComponent<CanvasGroup>().alpha = time;
				if (time >= 1)
				{  CanScrub = false;
					pet.Sound(RubSound, false);
					pet.changeSprite(EyeImage , EyeSprites[0]);
					pet.Visible(loader, false);
					var reset = slide.transform.localScale;
					reset.x = 0;
					slide.transform.localScale = reset;
					Items[8].transform.position = pos;
					pet.Drag(Items[8], false);
					showerTime = 0;
					pet.Enable(next3, true);
				}
				
			}
		}
	}
	public void dropRose() { pet.Sound(RubSound, false);
		Items[8].transform.position = pos; }
    /// <summary>
    /// Ends stage three by disabling the second brush, cucumber stack, rose, next3 and the shower,
    /// and hiding the second decor pair.
    /// </summary>
    public void ResetStageThree()
{ for (int i = 6; i < 9; i++)
			pet.Enable(Items[i], false);

		pet.Enable(next3, false);
		pet.Visible(DecorThree, false);
        pet.Visible(DecorFour, false);
        pet.Enable(Items[1], false);

	}
}
