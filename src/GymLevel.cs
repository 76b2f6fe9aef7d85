/*
 * Runs the exercise screens of a gym mini-game, one level at a time, with the level chosen by
 * tempVar.loadLvl. Start shows that level's panel, shows one pad set and ticks the levels already
 * done. Most levels use a UI slider whose handler scrubs a frozen Animator to the slider position
 * and counts a rep each time the slider goes from its top back to 0, growing a progress bar by
 * setting its x scale. The treadmill level grows its bar every frame in Update, at a rate set by
 * the speed buttons, and another level fills as dragHand is called. When a bar reaches 1, endGame
 * marks the level in tempVar.Level, raises tempVar.levelCount and plays padMove on Pad.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GymLevel : MonoBehaviour {
	/// <summary>
	/// One panel per level, indexed by tempVar.loadLvl in both Start and endGame, so it needs an
	/// entry for every level value that can be loaded.
	/// </summary>
	public GameObject[] GamePanel;
	// 1

	public Animator FirstGirl;
	public string[] FirstAni={"FirstEx1","FirstEx1R","FirstEx2","FirstEx2R"};
	/// <summary>
	/// Set when the slider reaches its top; a half is counted only when the slider then returns to
	/// 0 while this holds.
	/// </summary>
	public bool slideStat;
	public Transform[] FirstArrow;
	/// <summary>
	/// Chooses the half that firstSlide drives: false plays FirstEx1 and true plays FirstEx2, and
	/// it flips each time a half is completed.
	/// </summary>
	public bool FirstLegStat;
	public Transform Loader1,Slide1;
	/// <summary>
	/// Progress toward the end of the level, copied into Slide1's x scale; endGame is called once
	/// it reaches 1.
	/// </summary>
	public float time1;
	
	public Animator SecondGirl;
	public bool slideStat2;
	public Transform[] SecondArrow;
	public bool FirstLegStat2;
	public Transform Loader2,Slide2;
	public float time2;
	
	public Animator ThirdGirl;
	public bool slideStat3;
	public Transform[] ThirdArrow;
	public bool ThirdLegStat;
	public Transform Loader3,Slide3;
	public float time3;
	//	4
	public Animator FourthGirl;
	public bool slideStat4;
	public Transform[] FourthArrow;
	public bool FourthLegStat;
	public Transform Loader4,Slide4;
	public float time4;
	
	//   5
	public Animator FifthGirl;
	public bool slideStat5;
	public Transform[] FifthArrow;
	public bool FifthLegStat;
	public Transform Loader5,Slide5;
	public float time5;
	
	public Animator SixthGirl;
	public bool slideStat6;
	public Transform[] SixthArrow;
	public bool SixthLegStat;	
	public Transform Loader6,Slide6;
	public float time6;
	
	// 9
	public Animator NineGirl;
	public bool slideStat9;
	public Transform[] NineArrow;
	public bool NineLegStat;
	public Transform Loader9,Slide9;
	public float time9;
	
	//8
	public Animator EightGirl;
	public Transform Slide8;
	/// <summary>
	/// Grows by 0.001 on each dragHand call, so about a thousand calls fill Slide8.
	/// </summary>
	public float time8;
	
	public Transform next;
	/// <summary>
	/// One tick mark per level; Start and endGame loop over indexes 0 to 20, so it needs at least
	/// 21 entries, as does tempVar.Level.
	/// </summary>
	public Transform[] Tick;
	/// <summary>
	/// Start shows exactly one of indexes 0 to 6, picked by the level's group.
	/// </summary>
	public Transform[] padSet;
	public GameObject treadSlow,treadSpeed,cycle,end,breath,dum1,dum2;
	
	/// <summary>
	/// Indexed by tempVar.loadLvl in endGame, so it needs an entry for each level that can end.
	/// </summary>
	public Transform[] loader;
	
	//10
	public Animator TenGirl;
	public bool slideStat10;
	public Transform[] TenArrow;
	public bool TenLegStat;
	public Transform Loader10,Slide10;
	public float time10;
	
	
	//16
	public Animator SixteenthGirl;
	public bool slideStat16;
	public Transform[] SixteenthArrow;
	public bool SixteenthLegStat;
	public Transform Loader16,Slide16;
	public float time16;

	//18
	public Animator EigthteenthGirl;
	public bool slideStat18;
	public Transform[] EigthteenthArrow;
	public bool EigthteenthLegStat;
	public Transform Loader18,Slide18;
	public float time18;

	//19
	public Animator nineteenthGirl;
	public bool slideStat19;
	public Transform[] nineteenthArrow;
	public bool nineteenthLegStat;
	public Transform Loader19,Slide19;
	public float time19;

	//20
	public Animator TwentyGirl;
	public bool slideStat20;
	public Transform[] TwentyArrow;
	public bool TwentyLegStat;
	public Transform Loader20,Slide20;
	public float time20;

	//21
	public Animator TwentyOneGirl;
	public bool slideStat21;
	public Transform[] TwentyOneArrow;
	public bool TwentyOneLegStat;
	public Transform Loader21,Slide21;
	public float time21;
	
	//treadmill
	public int speed=0,baseSpeed=3,topSpeed=12;
	public Animator TreadAni;
	public Text disp;
	public bool machStat;
	public Transform Slide7;
	/// <summary>
	/// Amount added to Slide7's x scale every frame by Update; it starts at 0, so the bar stays
	/// still until startTreadmill is called.
	/// </summary>
	public float time7;
	/// <summary>
	/// Used as a once flag: Update sets it to 12 the first time the treadmill bar is full, so that
	/// path calls endGame only once.
	/// </summary>
	public int FinishCountdown=0;
	
	
	//11
	public Animator ElevenGirl;
	public bool slideStat11;
	public Transform[] ElevenArrow;
	public bool ElevenLegStat;
	public Transform Loader11,Slide11;
	public float time11;

	
	//12
	public Animator TwelveGirl;
	public bool slideStat12;
	public Transform[] TwelveArrow;
	public bool TwelveLegStat;
	public Transform Loader12,Slide12;
	public float time12;

	//13
	public Animator ThirteenthGirl;
	public bool slideStat13;
	public Transform[] ThirteenthArrow;
	public bool ThirteenthLegStat;
	public Transform Loader13,Slide13;
	public float time13;

	//14
	public Animator fourteenthGirl;
	public bool slideStat14;
	public Transform[] fourteenthArrow;
	public bool fourteenthLegStat;
	public Transform Loader14,Slide14;
	public float time14;

	//15
	public Animator FifteenthGirl;
	public bool slideStat15;
	public Transform[] FifteenthArrow;
	public bool FifteenthLegStat;
	public Transform Loader15,Slide15;
	public float time15;

	//17
	public Animator SeventeenthGirl;
	public bool slideStat17;
	public Transform[] SeventeenthArrow;
	public bool SeventeenthLegStat;
	public Transform Loader17,Slide17;
	public float time17;

	public Transform hand,round;
	/// <summary>
	/// Degrees hand turns on a dragHand call; the first call uses the inspector value, later calls
	/// use 4.
	/// </summary>
	public float rotAngle;
	
	public Animator Pad;
	
	/// <summary>
	/// HandRubbed stops dragHand from turning the hand once Slide8 is full; endc keeps dragHand
	/// from calling endGame twice.
	/// </summary>
	public bool HandRubbed,endc;


	
	public virtual void Start () 
	{
		Debug.Log("------------->"+tempVar.loadLvl);

		// Only the panel for the loaded level is activated here.
		GamePanel[tempVar.loadLvl].SetActive(true);
	
		// Levels are grouped three to a pad set. Example: loadLvl 10 shows padSet[1]; loadLvl 16
		// matches no group and falls to padSet[5], as do 15 and 17.
		if(tempVar.loadLvl==0 || tempVar.loadLvl==1 || tempVar.loadLvl==2)
			pet.Visible(padSet[0],true);
		else if(tempVar.loadLvl==4 || tempVar.loadLvl==5 || tempVar.loadLvl==10)
			pet.Visible(padSet[1],true);
		else if(tempVar.loadLvl==6 || tempVar.loadLvl==7 || tempVar.loadLvl==8)
			pet.Visible(padSet[2],true);
		else if(tempVar.loadLvl==3 || tempVar.loadLvl==11 || tempVar.loadLvl==12)
			pet.Visible(padSet[3],true);
		else if(tempVar.loadLvl==9 || tempVar.loadLvl==13 || tempVar.loadLvl==14)
			pet.Visible(padSet[4],true);
		else if(tempVar.loadLvl==18 || tempVar.loadLvl==19 || tempVar.loadLvl==20)
			pet.Visible(padSet[6],true);
		else		
			pet.Visible(padSet[5],true);

		// Shows ticks for levels already marked 1 in tempVar.Level, so the screen reflects
		// progress made before this level was loaded.
		for (int i = 0; i < 21; i++) 
		{
			if(tempVar.Level[i]==1){
				pet.Visible(Tick[i],true);
			
			}
		}
		// Starts EightEx1 on EightGirl and holds it at speed 0; dragHand later runs it at 0.5 and
		// stopCycle holds it again.
		pet.Animate(EightGirl,"EightEx1");
		EightGirl.speed=0;	
	}
	
	//1
	public virtual void firstSlide (Slider v ) 
	{ 

		// Called with the slider on each change. The exercise has two halves, FirstEx1 then
		// FirstEx2, each scrubbed to the slider, with FirstLegStat choosing the half. Each
		// completed half adds 0.05 to time1, so a full cycle adds 0.1 and about ten cycles fill
		// Slide1; the end check runs only after the second half.
		if(!FirstLegStat)
		{
			// A speed near zero keeps the Animator from advancing on its own, so the pose follows
			// the normalizedTime passed to Play; layer -1 plays the first state with that name.
			FirstGirl.speed=0.0001f;
			FirstGirl.Play("FirstEx1",-1,v.normalizedValue);
			
			// value is compared with exactly 1 and 0, so these fire at the slider ends only when
			// its range is 0 to 1 and the handle lands on those values.
			if(v.value==1){
				slideStat=true;
				pet.swapArrow(FirstArrow[0],FirstArrow[1]);
				pet.Sound(breath,true);
			}
			
			if(slideStat && v.value==0){
				FirstLegStat=true;
				// Leaving slideStat true here stops the second half from counting at once while
				// the slider still sits at 0.
				slideStat=true;
				pet.swapArrow(FirstArrow[1],FirstArrow[0]);
				
				time1=time1+0.05f;
				var scale=Slide1.transform.localScale;
				scale.x=time1;
				Slide1.transform.localScale=scale;
				
			}
		}
		else
		{
			FirstGirl.speed=0.0001f;
			FirstGirl.Play("FirstEx2",-1,v.normalizedValue);
			// This swap runs on every slider change in the second half, not only at the ends.
			pet.swapArrow(FirstArrow[0],FirstArrow[1]);


			if(v.value==1){
				slideStat=false;
				pet.swapArrow(FirstArrow[0],FirstArrow[1]);
				pet.Sound(breath,true);
			}

			// In this phase slideStat is false once the top is reached (phase one leaves it true).
			// Coming back to 0 finishes the second half and turns the exercise back to phase one,
			// which starts with slideStat false and so waits for the top again.
			if(slideStat==false && v.value==0){
				FirstLegStat=false;
				slideStat=false;
				time1=time1+0.05f;
				var scale=Slide1.transform.localScale;
				scale.x=time1;
				Slide1.transform.localScale=scale;
				pet.swapArrow(FirstArrow[1],FirstArrow[0]);

				if(time1>=1) {endGame();}
				
			}
		}
	}
	

	//2
	public virtual void secondSlide (Slider v ) 
	{ 

		// One-part exercise: a rep is the slider reaching its top and then returning to 0. Each
		// rep adds 0.1 to time2, so about ten reps fill Slide2 and reach endGame.
		SecondGirl.speed=0.0001f;
		SecondGirl.Play("SecondEx1",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat2=true;
			pet.swapArrow(SecondArrow[0],SecondArrow[1]);

			pet.Sound(breath,true);
		}
		
	
		if(slideStat2 && v.value==0){
			FirstLegStat2=true;
			// Clearing slideStat2 makes the next rep reach the top again; without it, any return
			// to 0 would count as another rep.
			slideStat2=false;
			pet.swapArrow(SecondArrow[1],SecondArrow[0]);

			time2=time2+0.1f;
			var scale=Slide2.transform.localScale;
			scale.x=time2;
			Slide2.transform.localScale=scale;
		
			if(time2>=1) {endGame();}
			
		}
	}



	//3
	public virtual void ThirdSlide (Slider v ) 
	{ 
		



		// Same two-half pattern as firstSlide, using ThirdEx1 and ThirdEx2 with 0.05 per completed
		// half, so about ten full cycles fill Slide3.
		if(!ThirdLegStat)
		{
			ThirdGirl.speed=0.0001f;
			ThirdGirl.Play("ThirdEx1",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat3=true;
				pet.swapArrow(ThirdArrow[0],ThirdArrow[1]);
				pet.Sound(breath,true);
			}
			
			if(slideStat3 && v.value==0){
				ThirdLegStat=true;
				slideStat3=true;
				pet.swapArrow(ThirdArrow[1],ThirdArrow[0]);

				time3=time3+0.05f;
				var scale=Slide3.transform.localScale;
				scale.x=time3;
				Slide3.transform.localScale=scale;
				
			}
		}
		else
		{

			ThirdGirl.speed=0.0001f;
			ThirdGirl.Play("ThirdEx2",-1,v.normalizedValue);
			pet.swapArrow(ThirdArrow[0],ThirdArrow[1]);

			if(v.value==1){
				slideStat3=false;
				pet.swapArrow(ThirdArrow[0],ThirdArrow[1]);
				pet.Sound(breath,true);
			}
			
			if(slideStat3==false && v.value==0){
				ThirdLegStat=false;
				slideStat3=false;
				time3=time3+0.05f;
				var scale=Slide3.transform.localScale;
				scale.x=time3;
				Slide3.transform.localScale=scale;
				
				pet.swapArrow(ThirdArrow[1],ThirdArrow[0]);

				if(time3>=1) {endGame();}
			}
		}
	}
	







	//4
	public virtual void fourthSlide (Slider v ) 
	{ 

		// One-part rep like secondSlide, adding 0.1 per rep; dum1 is passed to pet.Sound at the
		// top and dum2 at the bottom.
		FourthGirl.speed=0.0001f;
		FourthGirl.Play("FourthEx1",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat4=true;
			
			pet.swapArrow(FourthArrow[0],FourthArrow[1]);

			pet.Sound(dum1,true);
		}
		
		
		if(slideStat4 && v.value==0){

			pet.Sound(dum2,true);
			FourthLegStat=true;
			slideStat4=false;

			pet.swapArrow(FourthArrow[1],FourthArrow[0]);
			time4=time4+0.1f;
			var scale=Slide4.transform.localScale;
			scale.x=time4;
			Slide4.transform.localScale=scale;
	
			if(time4>=1) {endGame();}
			
		}
	}


	//5
	public virtual void fifthSlide (Slider v ) 
	{ 
		// Same two-half pattern as firstSlide with FifthEx1 and FifthEx2, 0.05 per half, and dum1
		// and dum2 sounded at the top and the bottom.
		if(!FifthLegStat)
		{
			FifthGirl.speed=0.0001f;

			FifthGirl.Play("FifthEx1",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat5=true;
				pet.Sound(dum1,true);
				pet.swapArrow(FifthArrow[0],FifthArrow[1]);

			}
			
			if(slideStat5 && v.value==0){
				FifthLegStat=true;
				
				pet.Sound(dum2,true);
				slideStat5=true;
				pet.swapArrow(FifthArrow[1],FifthArrow[0]);

				time5=time5+0.05f;
				var scale=Slide5.transform.localScale;
				scale.x=time5;
				Slide5.transform.localScale=scale;
				
			}
		}
		else
		{

			FifthGirl.speed=0.0001f;
			FifthGirl.Play("FifthEx2",-1,v.normalizedValue);
			pet.swapArrow(FifthArrow[0],FifthArrow[1]);

			if(v.value==1){
				slideStat5=false;

				pet.Sound(dum1,true);
				pet.swapArrow(FifthArrow[0],FifthArrow[1]);

				
			}
			
			if(slideStat5==false && v.value==0){
				FifthLegStat=false;
				pet.Sound(dum2,true);

				slideStat5=false;
				time5=time5+0.05f;
				var scale=Slide5.transform.localScale;
				scale.x=time5;
				Slide5.transform.localScale=scale;
				
				pet.swapArrow(FifthArrow[1],FifthArrow[0]);

				if(time5>=1) {endGame();}
			}
		}
	}



	//6
	public virtual void sixthSlide (Slider v ) 
	{ 
		// One-part rep like fourthSlide, with dum1 at the top, dum2 at the bottom and 0.1 added to
		// time6 per rep.
		SixthGirl.speed=0.0001f;
		SixthGirl.Play("SixthEx1",-1,v.normalizedValue);
		
		
		if(v.value==1){
			slideStat6=true;
			pet.Sound(dum1,true);
			pet.swapArrow(SixthArrow[0],SixthArrow[1]);

		}
		
		
		if(slideStat6 && v.value==0){
			pet.Sound(dum2,true);
			SixthLegStat=true;
			slideStat6=false;
			pet.swapArrow(SixthArrow[1],SixthArrow[0]);

			time6=time6+0.1f;
			var scale=Slide6.transform.localScale;
			scale.x=time6;
			Slide6.transform.localScale=scale;
			
		
			if(time6>=1) {endGame();}
			
		}
	}


	//7

	public virtual void startTreadmill () {
		// Acts only when the machine is off, so repeated presses don't reset the speed; it starts
		// at baseSpeed with the slowest fill rate of 0.0001 per frame.
		if(!machStat){
		speed=baseSpeed;
		disp.text=speed.ToString();
		machStat=true;
		pet.Animate(TreadAni,"tStart");
		time7=0.0001f;
			pet.Sound(treadSlow,true);
		}
	}
	
	
	public virtual void stopTreadMill () {
		// Read before speed is cleared: above 4 the tStopWalk state plays, otherwise New State.
		bool wasRunning=speed>4;
		machStat=false;
		speed=0;
		disp.text=speed.ToString();
			pet.Sound(treadSlow,false);
			pet.Sound(treadSpeed,false);
		if(wasRunning)
			pet.Animate(TreadAni,"tStopWalk");
		else
			pet.Animate(TreadAni,"New State");

		// A zero rate halts Slide7 but keeps its scale, so the bar resumes from there after the
		// next startTreadmill.
		time7=0;
	}
	
	public virtual void addSpeed () {
		// Ignored while stopped. Example from baseSpeed 3: one press gives 4 at rate 0.0002; a
		// second gives 5, which is above 4 and switches to rate 0.0006 with tRun and the
		// treadSpeed sound.
		if(machStat){
		if(speed<topSpeed){speed++;}
		disp.text=speed.ToString();
		time7=0.0002f;
			
			if(speed>4)
			{
				time7=0.0006f;

				pet.Sound(treadSlow,false);
				pet.Sound(treadSpeed,true);
				pet.Animate(TreadAni,"tRun");
			}
		}
	}
	
	
	public virtual void lowSpeed () {
		// Ignored while stopped, and speed never drops below baseSpeed. Example: from 6 a press
		// gives 5, which stays at the run rate 0.0006; the next gives 4, which switches to tWalk
		// and the walk rate 0.0003.
		if(machStat){
		if(speed>baseSpeed){speed--;}
			if(speed<5)
			{
				time7=0.0003f;
				pet.Animate(TreadAni,"tWalk");
				pet.Sound(treadSlow,true);
				pet.Sound(treadSpeed,false);

			}

		// This runs on every press: above 4 the run rate stays, else the walk rate.
		time7=speed>4?0.0006f:0.0003f;
		disp.text=speed.ToString();
		}
	}
	
	/// <summary>
	/// Runs every frame for as long as the component is active, whatever level is loaded. The x
	/// scale grows by time7 per frame and not by frame time, so at the walk rate 0.0003 the bar
	/// needs about 3334 frames from empty.
	/// </summary>
	public virtual void Update ()
	{
		// Once the bar is full, every frame resets the animation, both sounds and the speed
		// display; FinishCountdown lets endGame run only on the first of those frames.
		if(Slide7.transform.localScale.x>=1) {
			pet.Animate(TreadAni,"New State");
			pet.Sound(treadSlow,false);
			pet.Sound(treadSpeed,false);
			speed=0;

			disp.text=speed.ToString();
			if(FinishCountdown==0){FinishCountdown=12;endGame();}
		}
		else{
			var scale=Slide7.transform.localScale;
			scale.x+=time7;
			Slide7.transform.localScale=scale;
		}
	}
	
	//9
	public virtual void nineSlide (Slider v ) 
	{ 
		// One-part rep like secondSlide with the breath sound at the top; each rep adds 0.1 to
		// time9, so about ten reps fill Slide9.
		NineGirl.speed=0.0001f;
		NineGirl.Play("NineEx1",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat9=true;
		
			pet.Sound(breath,true);
			pet.swapArrow(NineArrow[0],NineArrow[1]);

		}
		
	
		if(slideStat9 && v.value==0){
			NineLegStat=true;
			slideStat9=false;
			pet.swapArrow(NineArrow[1],NineArrow[0]);
			time9=time9+0.1f;
			var scale=Slide9.transform.localScale;
			scale.x=time9;
			Slide9.transform.localScale=scale;
			if(time9>=1) {endGame();}
			
		}
	}
	
	public virtual void dragHand () {
		// Called repeatedly while dragging. Until HandRubbed is set, each call turns hand around
		// round's position about the z axis, runs EightGirl at half speed and adds 0.001 to time8.
		if(!HandRubbed){
		hand.RotateAround(round.transform.position,new Vector3(0,0,1),rotAngle);
		// Set after the turn, so only the first call uses the inspector value of rotAngle.
		rotAngle=4;
		EightGirl.speed=0.5f;
			time8=time8+0.001f;
			var scale=Slide8.transform.localScale;
			scale.x=time8;
			Slide8.transform.localScale=scale;
		
		}
		// Checked on every call; once time8 reaches 1, EightGirl is held at speed 0 and endc lets
		// endGame run only once.
		if(time8>=1) {EightGirl.speed=0;HandRubbed=true;
			if(!endc){endc=true;endGame();	
			}
		}
			
	}

	public virtual void stopCycle () {
		// Holding EightGirl at 0 means its animation only advances while dragHand keeps setting
		// speed 0.5.
		EightGirl.speed=0;
		pet.Sound(treadSlow,false);
		pet.Sound(cycle,false);

	}

	//10
	public virtual void TenSlide (Slider v ) 
	{ 
		// One-part rep on TenEx with the breath sound at the top; each rep adds 0.1 to time10.
		TenGirl.speed=0.0001f;
		TenGirl.Play("TenEx",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat10=true;
			pet.Sound(breath,true);
			pet.swapArrow(TenArrow[0],TenArrow[1]);

		}
		
		
		if(slideStat10 && v.value==0){
			TenLegStat=true;
			slideStat10=false;
			pet.swapArrow(TenArrow[1],TenArrow[0]);
			time10=time10+0.1f;
			var scale=Slide10.transform.localScale;
			scale.x=time10;
			Slide10.transform.localScale=scale;
			if(time10>=1) {endGame();}
			
		}
	}

	//11
	public virtual void ElevenSlide (Slider v ) 
	{ 
		// One-part rep on ElevenEx, dum1 at the top and dum2 at the bottom, 0.1 per rep.
		ElevenGirl.speed=0.0001f;
		ElevenGirl.Play("ElevenEx",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat11=true;
			pet.Sound(dum1,true);
			pet.swapArrow(ElevenArrow[0],ElevenArrow[1]);

		}
		
		
		if(slideStat11 && v.value==0){
			pet.Sound(dum2,true);
			ElevenLegStat=true;
			slideStat11=false;
			pet.swapArrow(ElevenArrow[1],ElevenArrow[0]);
			time11=time11+0.1f;
			var scale=Slide11.transform.localScale;
			scale.x=time11;
			Slide11.transform.localScale=scale;
			if(time11>=1) {endGame();}
			
		}
	}

	//12
	public virtual void TwelveSlide (Slider v ) 
	{ 
		// One-part rep on TwelveEx with the breath sound at the top, 0.1 per rep.
		TwelveGirl.speed=0.0001f;
		TwelveGirl.Play("TwelveEx",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat12=true;
			pet.Sound(breath,true);
			pet.swapArrow(TwelveArrow[0],TwelveArrow[1]);

		}
		
		
		if(slideStat12 && v.value==0){
			TwelveLegStat=true;
			slideStat12=false;
			pet.swapArrow(TwelveArrow[1],TwelveArrow[0]);
			time12=time12+0.1f;
			var scale=Slide12.transform.localScale;
			scale.x=time12;
			Slide12.transform.localScale=scale;
			if(time12>=1) {endGame();}
			
		}
	}



	//13
	public virtual void ThirteenthSlide (Slider v ) 
	{ 
		// One-part rep on Ex13 with the breath sound at both the top and the bottom, 0.1 per rep.
		ThirteenthGirl.speed=0.0001f;
		ThirteenthGirl.Play("Ex13",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat13=true;
			pet.swapArrow(ThirteenthArrow[0],ThirteenthArrow[1]);
			pet.Sound(breath,true);
		}
		
		
		if(slideStat13 && v.value==0){
			pet.Sound(breath,true);
			ThirteenthLegStat=true;
			slideStat13=false;
			pet.swapArrow(ThirteenthArrow[1],ThirteenthArrow[0]);
			time13=time13+0.1f;
			var scale=Slide13.transform.localScale;
			scale.x=time13;
			Slide13.transform.localScale=scale;
			if(time13>=1) {endGame();}
			
		}
	}

	//14
	public virtual void fourteenthSlide (Slider v ) 
	{ 
		// One-part rep on Ex14 with dum1 at the top and dum2 at the bottom, 0.1 per rep.
		fourteenthGirl.speed=0.0001f;
		fourteenthGirl.Play("Ex14",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat14=true;
			pet.swapArrow(fourteenthArrow[0],fourteenthArrow[1]);
			pet.Sound(dum1,true);
		}
		
		
		if(slideStat14 && v.value==0){
			pet.Sound(dum2,true);
			fourteenthLegStat=true;
			slideStat14=false;
			pet.swapArrow(fourteenthArrow[1],fourteenthArrow[0]);
			time14=time14+0.1f;
			var scale=Slide14.transform.localScale;
			scale.x=time14;
			Slide14.transform.localScale=scale;
			if(time14>=1) {endGame();}
			
		}
	}

	//15
	public virtual void FifteenthSlide (Slider v ) 
	{ 
		// One-part rep on Ex15 with dum1 at the top and dum2 at the bottom, 0.1 per rep.
		FifteenthGirl.speed=0.0001f;
		FifteenthGirl.Play("Ex15",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat15=true;
			pet.Sound(dum1,true);
			pet.swapArrow(FifteenthArrow[0],FifteenthArrow[1]);

		}
		
		
		if(slideStat15 && v.value==0){
			pet.Sound(dum2,true);
			FifteenthLegStat=true;
			slideStat15=false;
			pet.swapArrow(FifteenthArrow[1],FifteenthArrow[0]);
			time15=time15+0.1f;
			var scale=Slide15.transform.localScale;
			scale.x=time15;
			Slide15.transform.localScale=scale;
			if(time15>=1) {endGame();}
			
		}
	}



	//16
	public virtual void SixteenthSlide (Slider v ) 
	{ 
		
		// Same two-half pattern as firstSlide, scrubbing ex16 and then ex16_1, with the breath
		// sound at both ends and 0.05 per half.
		if(!SixteenthLegStat)
		{
			SixteenthGirl.speed=0.0001f;
			SixteenthGirl.Play("ex16",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat16=true;
				pet.Sound(breath,true);
				pet.swapArrow(SixteenthArrow[0],SixteenthArrow[1]);
			}
			
			if(slideStat16 && v.value==0){
				SixteenthLegStat=true;
				pet.Sound(breath,true);
				slideStat16=true;
				pet.swapArrow(SixteenthArrow[1],SixteenthArrow[0]);

				time16=time16+0.05f;
				var scale=Slide16.transform.localScale;
				scale.x=time16;
				Slide16.transform.localScale=scale;
				
			}
		}
		else
		{
			SixteenthGirl.speed=0.0001f;
			SixteenthGirl.Play("ex16_1",-1,v.normalizedValue);
			pet.swapArrow(SixteenthArrow[0],SixteenthArrow[1]);

			if(v.value==1){
				slideStat16=false;

				pet.Sound(breath,true);
				pet.swapArrow(SixteenthArrow[0],SixteenthArrow[1]);

			}
			
			if(slideStat16==false && v.value==0){
				SixteenthLegStat=false;
				pet.Sound(breath,true);

				slideStat16=false;
				time16=time16+0.05f;
				var scale=Slide16.transform.localScale;
				scale.x=time16;
				Slide16.transform.localScale=scale;
				
				pet.swapArrow(SixteenthArrow[1],SixteenthArrow[0]);
				
				if(time16>=1) {endGame();}
			}
		}
	}



	//17
	public virtual void SeventeenthSlide (Slider v ) 
	{ 
		// One-part rep on ex17 with the breath sound at both ends, 0.1 per rep.
		SeventeenthGirl.speed=0.0001f;
		SeventeenthGirl.Play("ex17",-1,v.normalizedValue);
		
		if(v.value==1){
			slideStat17=true;
			pet.Sound(breath,true);
			pet.swapArrow(SeventeenthArrow[0],SeventeenthArrow[1]);
		}
		
		
		if(slideStat17 && v.value==0){
			pet.Sound(breath,true);
			SeventeenthLegStat=true;
			slideStat17=false;
			pet.swapArrow(SeventeenthArrow[1],SeventeenthArrow[0]);
			time17=time17+0.1f;
			var scale=Slide17.transform.localScale;
			scale.x=time17;
			Slide17.transform.localScale=scale;
			if(time17>=1) {endGame();}
			
		}
	}




	//18
	public virtual void EigthteenthSlide (Slider v ) 
	{ 
		
		// Same two-half pattern as firstSlide, scrubbing ex18 and then ex18_1, with dum1 at the
		// top, dum2 at the bottom and 0.05 per half.
		if(!EigthteenthLegStat)
		{
			EigthteenthGirl.speed=0.0001f;
			EigthteenthGirl.Play("ex18",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat18=true;
				pet.Sound(dum1,true);
				pet.swapArrow(EigthteenthArrow[0],EigthteenthArrow[1]);

			}
			
			if(slideStat18 && v.value==0){
				EigthteenthLegStat=true;
				pet.Sound(dum2,true);
				slideStat18=true;
				pet.swapArrow(EigthteenthArrow[1],EigthteenthArrow[0]);

				time18=time18+0.05f;
				var scale=Slide18.transform.localScale;
				scale.x=time18;
				Slide18.transform.localScale=scale;
				
			}
		}
		else
		{
			EigthteenthGirl.speed=0.0001f;
			EigthteenthGirl.Play("ex18_1",-1,v.normalizedValue);
			pet.swapArrow(EigthteenthArrow[0],EigthteenthArrow[1]);

			if(v.value==1){
				slideStat18=false;

				pet.Sound(dum1,true);
				
				pet.swapArrow(EigthteenthArrow[0],EigthteenthArrow[1]);
			}
			
			if(slideStat18==false && v.value==0){
				EigthteenthLegStat=false;
				pet.Sound(dum2,true);

				slideStat18=false;
				time18=time18+0.05f;
				var scale=Slide18.transform.localScale;
				scale.x=time18;
				Slide18.transform.localScale=scale;
				
				pet.swapArrow(EigthteenthArrow[1],EigthteenthArrow[0]);
				
				if(time18>=1) {endGame();}
			}
		}
	}


	//19
	public virtual void nineteenthSlide (Slider v ) 
	{ 
		
		// Same two-half pattern as firstSlide, with both halves scrubbing the ex19 state; dum1
		// sounds at the top, dum2 at the bottom, and each half adds 0.05.
		if(!nineteenthLegStat)
		{
			nineteenthGirl.speed=0.0001f;
			nineteenthGirl.Play("ex19",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat19=true;
				pet.Sound(dum1,true);
				pet.swapArrow(nineteenthArrow[0],nineteenthArrow[1]);
			}
			
			if(slideStat19 && v.value==0){
				nineteenthLegStat=true;
				pet.Sound(dum2,true);
				slideStat19=true;
				pet.swapArrow(nineteenthArrow[1],nineteenthArrow[0]);

				time19=time19+0.05f;
				var scale=Slide19.transform.localScale;
				scale.x=time19;
				Slide19.transform.localScale=scale;
				
			}
		}
		else
		{
			nineteenthGirl.speed=0.0001f;
			nineteenthGirl.Play("ex19",-1,v.normalizedValue);
			pet.swapArrow(nineteenthArrow[0],nineteenthArrow[1]);

			if(v.value==1){
				slideStat19=false;

				pet.Sound(dum1,true);
				pet.swapArrow(nineteenthArrow[0],nineteenthArrow[1]);

			}
			
			if(slideStat19==false && v.value==0){
				nineteenthLegStat=false;
				pet.Sound(dum2,true);

				slideStat19=false;
				time19=time19+0.05f;
				
				var scale=Slide19.transform.localScale;
				scale.x=time19;
				Slide19.transform.localScale=scale;
				
				pet.swapArrow(nineteenthArrow[1],nineteenthArrow[0]);
				if(time19>=1) {endGame();}
			}
		}
	}


	//20
	public virtual void TwentySlide (Slider v ) 
	{ 
		
		// Same two-half pattern as firstSlide, with both halves scrubbing ex20; dum1 and dum2
		// sound at the ends and each half adds 0.05.
		if(!TwentyLegStat)
		{
			TwentyGirl.speed=0.0001f;
			TwentyGirl.Play("ex20",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat20=true;
				pet.Sound(dum1,true);
				
				pet.swapArrow(TwentyArrow[0],TwentyArrow[1]);
			}
			
			if(slideStat20 && v.value==0){
				TwentyLegStat=true;
				pet.Sound(dum2,true);
				slideStat20=true;
				pet.swapArrow(TwentyArrow[1],TwentyArrow[0]);
				time20=time20+0.05f;
				var scale=Slide20.transform.localScale;
				scale.x=time20;
				Slide20.transform.localScale=scale;
				
			}
		}
		else
		{
			TwentyGirl.speed=0.0001f;
			TwentyGirl.Play("ex20",-1,v.normalizedValue);
			
			pet.swapArrow(TwentyArrow[0],TwentyArrow[1]);


			if(v.value==1){
				slideStat20=false;
				pet.Sound(dum1,true);
				pet.swapArrow(TwentyArrow[0],TwentyArrow[1]);

			}
			
			if(slideStat20==false && v.value==0){
				TwentyLegStat=false;
				pet.Sound(dum2,true);

				slideStat20=false;
				time20=time20+0.05f;
				var scale=Slide20.transform.localScale;
				scale.x=time20;
				Slide20.transform.localScale=scale;
				
				pet.swapArrow(TwentyArrow[1],TwentyArrow[0]);

				if(time20>=1) {endGame();}
			}
		}
	}



	//21
	public virtual void TwentyOneSlide (Slider v ) 
	{ 
		
		// Same two-half pattern as firstSlide, scrubbing ex21 and then ex21_1, with dum1 and dum2
		// sounded at the ends and 0.05 per half.
		if(!TwentyOneLegStat)
		{
			TwentyOneGirl.speed=0.0001f;
			TwentyOneGirl.Play("ex21",-1,v.normalizedValue);
			
			if(v.value==1){
				slideStat21=true;
				pet.Sound(dum1,true);
				
				pet.swapArrow(TwentyOneArrow[0],TwentyOneArrow[1]);
			}
			
			if(slideStat21 && v.value==0){
				TwentyOneLegStat=true;
				pet.Sound(dum2,true);
				slideStat21=true;
				pet.swapArrow(TwentyOneArrow[1],TwentyOneArrow[0]);
				time21=time21+0.05f;
				var scale=Slide21.transform.localScale;
				scale.x=time21;
				Slide21.transform.localScale=scale;
				
			}
		}
		else
		{
			TwentyOneGirl.speed=0.0001f;
			TwentyOneGirl.Play("ex21_1",-1,v.normalizedValue);
			pet.swapArrow(TwentyOneArrow[0],TwentyOneArrow[1]);


			if(v.value==1){
				slideStat21=false;
				pet.Sound(dum1,true);
				pet.swapArrow(TwentyOneArrow[0],TwentyOneArrow[1]);

			}
			
			if(slideStat21==false && v.value==0){
				TwentyOneLegStat=false;
				pet.Sound(dum2,true);

				slideStat21=false;
				time21=time21+0.05f;
				var scale=Slide21.transform.localScale;
				scale.x=time21;
				Slide21.transform.localScale=scale;
				
				pet.swapArrow(TwentyOneArrow[1],TwentyOneArrow[0]);

				if(time21>=1) {endGame();}
			}
		}
	}






	
	//	----  endGame -----
public virtual void endGame ()
{
	// Ends the loaded level; loader and GamePanel must both have an entry at tempVar.loadLvl, and
	// both pet calls here are passed false.
	pet.Enable(loader[tempVar.loadLvl],false);

	pet.Sound(end,true);
	pet.Drag(GamePanel[tempVar.loadLvl].transform,false);
	
	// The level is marked before the tick loop, so its own tick appears in the same pass as the
	// earlier ones.
	tempVar.Level[tempVar.loadLvl]=1;
	for (int i = 0; i < 21; i++) 
	{
		if(tempVar.Level[i]==1){
			pet.Visible(Tick[i],true);
			
		}
	}
	
	tempVar.levelCount++;
	print(tempVar.levelCount);


	pet.Animate(Pad,"padMove");
	// The coroutine runs on this component, so Unity stops it if this object is disabled or
	// destroyed before it finishes.
	StartCoroutine(pet.timeDrag(next,1f));
	
}


}
