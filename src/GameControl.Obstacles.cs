/*
 * Sets up and spawns obstacle waves for GameControl, and also loads prefabs and icons and animates
 * the menu player. checkObstacleCount starts a new wave once tempObstaclesCount is empty. It calls
 * loadXPos, rebuilds correspondingZPos with CorrespondingZpos and then, while in game and not
 * killed, calls generateObstacles. The mode in loadRandomXpos decides both the z candidates and
 * the spawn pattern. Modes 1 and 3 place obstacles on a z row, and modes 2 and 4 place them in an
 * x column at z -5 or 5. Generation consumes entries of xpos and correspondingZPos as it spawns.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameControl : MonoBehaviour {
	
	/// <summary>
	/// Refills correspondingZPos with the z positions the current mode may use. Modes 1 and 3 get
	/// five rows stepped by 0.8 from -1.6, because the loop stops once i reaches 2 after the 1.6
	/// entry. Modes 2 and 4 get only -5 and 5, which generateObstacles reads as indices 0 and 1.
	/// Any other mode leaves the list empty.
	/// </summary>
	public void CorrespondingZpos(){
		correspondingZPos.Clear();
		switch(loadRandomXpos){
		case 1:
			// Values come from repeated float addition, so entries are only close to -0.8, 0, 0.8
			// and 1.6. Callers remove entries by the value they read back, not by these literals.
			for(float i=-1.6f; i<2;i+=0.8f){
				correspondingZPos.Add(i);
			}
			break;
		case 2:
			correspondingZPos.Add(-5f);
			correspondingZPos.Add(5f);
			break;
			
		case 3:
			for(float i=-1.6f; i<2;i+=0.8f){
				correspondingZPos.Add(i);
			}
			break;
			
		case 4:
			correspondingZPos.Add(-5f);
			correspondingZPos.Add(5f);
			break;
		}
	}
	
	
	/// <summary>
	/// Fills EmptyTexture slots 0 to 24, so the array needs at least 25 slots. A missing or
	/// non-texture asset leaves null in its slot because of the as cast.
	/// </summary>
	void LoadAnimalPics(){
		EmptyTexture[0]=Resources.Load("Textures/AnimalIcon/Animal1") as Texture2D;
		EmptyTexture[1]=Resources.Load("Textures/AnimalIcon/Animal2") as Texture2D;
		EmptyTexture[2]=Resources.Load("Textures/AnimalIcon/Animal3") as Texture2D;
		EmptyTexture[3]=Resources.Load("Textures/AnimalIcon/Animal4") as Texture2D;
		EmptyTexture[4]=Resources.Load("Textures/AnimalIcon/Animal5") as Texture2D;
		EmptyTexture[5]=Resources.Load("Textures/AnimalIcon/Animal6") as Texture2D;
		EmptyTexture[6]=Resources.Load("Textures/AnimalIcon/Animal7") as Texture2D;
		EmptyTexture[7]=Resources.Load("Textures/AnimalIcon/Animal8") as Texture2D;
		EmptyTexture[8]=Resources.Load("Textures/AnimalIcon/Animal9") as Texture2D;
		EmptyTexture[9]=Resources.Load("Textures/AnimalIcon/Animal10") as Texture2D;
		EmptyTexture[10]=Resources.Load("Textures/AnimalIcon/Animal11") as Texture2D;
		EmptyTexture[11]=Resources.Load("Textures/AnimalIcon/Animal12") as Texture2D;
		EmptyTexture[12]=Resources.Load("Textures/AnimalIcon/Animal13") as Texture2D;
		EmptyTexture[13]=Resources.Load("Textures/AnimalIcon/Animal14") as Texture2D;
		EmptyTexture[14]=Resources.Load("Textures/AnimalIcon/Animal15") as Texture2D;
		EmptyTexture[15]=Resources.Load("Textures/AnimalIcon/Animal16") as Texture2D;
		EmptyTexture[16]=Resources.Load("Textures/AnimalIcon/Animal17") as Texture2D;
		EmptyTexture[17]=Resources.Load("Textures/AnimalIcon/Animal18") as Texture2D;
		EmptyTexture[18]=Resources.Load("Textures/AnimalIcon/Animal19") as Texture2D;
		EmptyTexture[19]=Resources.Load("Textures/AnimalIcon/Animal20") as Texture2D;
		EmptyTexture[20]=Resources.Load("Textures/AnimalIcon/Animal21") as Texture2D;
		EmptyTexture[21]=Resources.Load("Textures/AnimalIcon/Animal22") as Texture2D;
		EmptyTexture[22]=Resources.Load("Textures/AnimalIcon/Animal23") as Texture2D;
		EmptyTexture[23]=Resources.Load("Textures/AnimalIcon/Animal24") as Texture2D;
		EmptyTexture[24]=Resources.Load("Textures/AnimalIcon/Animal25") as Texture2D;
	}
	
	
	
	/// <summary>
	/// Loads the characters and food items.
	/// </summary>
	public void LoadCharacters(){
		// Character and FoodItem are both filled at indices 0 to 24, so each array needs 25 slots.
		// A missing prefab yields null rather than an exception.
		Character[0]=Resources.Load("Prefabs/Rabbit") as GameObject;
		Character[1]=Resources.Load("Prefabs/Dog") as GameObject;
		Character[2]=Resources.Load("Prefabs/Cat") as GameObject;
		Character[3]=Resources.Load("Prefabs/Rat") as GameObject;
		Character[4]=Resources.Load("Prefabs/Parrot") as GameObject;
		Character[5]=Resources.Load("Prefabs/Squirel") as GameObject;
		Character[6]=Resources.Load("Prefabs/Hen") as GameObject;
		Character[7]=Resources.Load("Prefabs/Snail") as GameObject;
		Character[8]=Resources.Load("Prefabs/Pig") as GameObject;
		Character[9]=Resources.Load("Prefabs/CAnteater") as GameObject;
		Character[10]=Resources.Load("Prefabs/Fox") as GameObject;
		Character[11]=Resources.Load("Prefabs/Monkey") as GameObject;
		Character[12]=Resources.Load("Prefabs/Tortoise") as GameObject;
		Character[13]=Resources.Load("Prefabs/Owl") as GameObject;
		Character[14]=Resources.Load("Prefabs/Shark") as GameObject;
		Character[15]=Resources.Load("Prefabs/Lemur") as GameObject;
		Character[16]=Resources.Load("Prefabs/Penguin") as GameObject;
		Character[17]=Resources.Load("Prefabs/CBear") as GameObject;
		Character[18]=Resources.Load("Prefabs/Ostrich") as GameObject;
		Character[19]=Resources.Load("Prefabs/Hippo") as GameObject;
		Character[20]=Resources.Load("Prefabs/Panda") as GameObject;
		Character[21]=Resources.Load("Prefabs/Zebra") as GameObject;
		Character[22]=Resources.Load("Prefabs/Elephant") as GameObject;
		Character[23]=Resources.Load("Prefabs/Tiger") as GameObject;
		Character[24]=Resources.Load("Prefabs/Lion") as GameObject;
		FoodItem[0]=Resources.Load("Prefabs/Carrot") as GameObject;
		FoodItem[1]=Resources.Load("Prefabs/Bone") as GameObject;
		FoodItem[2]=Resources.Load("Prefabs/Milk") as GameObject;
		FoodItem[3]=Resources.Load("Prefabs/Cheese") as GameObject;
		FoodItem[4]=Resources.Load("Prefabs/Chilli") as GameObject;
		FoodItem[5]=Resources.Load("Prefabs/Acron") as GameObject;
		FoodItem[6]=Resources.Load("Prefabs/Worm") as GameObject;
		FoodItem[7]=Resources.Load("Prefabs/Apple") as GameObject;
		FoodItem[8]=Resources.Load("Prefabs/Cabbage") as GameObject;
		FoodItem[9]=Resources.Load("Prefabs/Ant") as GameObject;
		FoodItem[10]=Resources.Load("Prefabs/Grapes") as GameObject;
		FoodItem[11]=Resources.Load("Prefabs/Banana") as GameObject;
		FoodItem[12]=Resources.Load("Prefabs/Tomatoes") as GameObject;
		FoodItem[13]=Resources.Load("Prefabs/Fruits") as GameObject;
		FoodItem[14]=Resources.Load("Prefabs/Sharkfish") as GameObject;
		FoodItem[15]=Resources.Load("Prefabs/Pineapple") as GameObject;
		FoodItem[16]=Resources.Load("Prefabs/Penguinfish") as GameObject;
		FoodItem[17]=Resources.Load("Prefabs/Honey") as GameObject;
		FoodItem[18]=Resources.Load("Prefabs/Leaves") as GameObject;
		FoodItem[19]=Resources.Load("Prefabs/Watermelon") as GameObject;
		FoodItem[20]=Resources.Load("Prefabs/Bamboo") as GameObject;
		FoodItem[21]=Resources.Load("Prefabs/Grass") as GameObject;
		FoodItem[22]=Resources.Load("Prefabs/Tree") as GameObject;
		FoodItem[23]=Resources.Load("Prefabs/Sausage") as GameObject;
		FoodItem[24]=Resources.Load("Prefabs/Meat") as GameObject;
	}
	/// <summary>
	/// Loads the obstacles.
	/// </summary>
	public void loadObstacles(){
		// generateObstacles relies on these slots by index. Slot 6 is spawned as every arrow, slot
		// 7 as the ray in modes 3 and 4, and slot 4 as the paired obstacle in those modes. Other
		// slots are reached only through obstacleType in modes 1 and 2.
		obstacles[0]=Resources.Load("Prefabs/Woods") as GameObject;
		obstacles[1]=Resources.Load("Prefabs/Rocks") as GameObject;
		obstacles[2]=Resources.Load("Prefabs/Irons") as GameObject;
		obstacles[3]=Resources.Load("Prefabs/Rockets") as GameObject;
		obstacles[4]=Resources.Load("Prefabs/Lasers") as GameObject;
		obstacles[5]=Resources.Load("Prefabs/Bird") as GameObject;
		obstacles[6]=Resources.Load("Prefabs/Arrow") as GameObject;
		obstacles[7]=Resources.Load("Prefabs/LaserRay") as GameObject;
	}
	
	/// <summary>
	/// Generates the obstacles.
	/// </summary>
	/// <param name="obstacleCount">Obstacle count.</param>
	public void generateObstacles(int obstacleCount){
		switch(loadRandomXpos){
		case 1:
			
			for(int q=0; q<obstacleCount; q++){
				// Only the first two xpos entries are candidates, since the int Random.Range
				// excludes its upper bound and gives index 0 or 1. The arrow goes 2 units inward,
				// so x -5 puts it at -3 and any other x at 3.
				randomXPos =xpos[Random.Range(0,2)];
				// Each pass removes the chosen z below, so obstacleCount can be at most the five
				// entries CorrespondingZpos provides.
				randomZpos = correspondingZPos[Random.Range(0,correspondingZPos.Count)];
				float arrowXpos =0;
				if( randomXPos==-5f)
					arrowXpos =-3f;
				else
					arrowXpos=3f;
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(arrowXpos, 0.1f,randomZpos),Quaternion.identity) as GameObject);
				// Indexing by q picks the object just added only while the list started this wave
				// empty.
				arrowtempobstacle=arrowObstaclesCount[q];
				// LeafOff runs 1.5 seconds later through Invoke by name.
				Invoke("LeafOff",1.5f);
				tempObstaclesCount.Add(Instantiate(obstacles[obstacleType],new Vector3(randomXPos, 0.3f,randomZpos+0.08f),Quaternion.identity)as GameObject);
				tempObstacle =tempObstaclesCount[q];
				correspondingZPos.Remove(randomZpos);
				
				
				
				// Exactly -5 is tagged left, and every other x counts as right.
				if(randomXPos == -5f)
					tempObstacle.tag="LeftObstacle";
				else
					tempObstacle.tag="RightObstacle";
			}
			break;
			
		case 2:
			
			for(int q=0; q<obstacleCount; q++){
				// The roles swap here. Any xpos column may be chosen, and z is index 0 or 1, which
				// for this mode is -5 or 5. The arrow sits at z -2.3 or 2.3 on the same side.
				randomXPos =xpos[Random.Range(0,xpos.Count)];
				randomZpos = correspondingZPos[Random.Range(0,2)];
				
				float arrowZpos =0;
				if( randomZpos==-5f)
					arrowZpos =-2.3f;
				else
					arrowZpos=2.3f;
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(randomXPos, 0.1f,arrowZpos),Quaternion.identity) as GameObject);
				arrowtempobstacle=arrowObstaclesCount[q];
				
				tempObstaclesCount.Add(Instantiate(obstacles[obstacleType],new Vector3(randomXPos,0.3f,randomZpos),Quaternion.identity)as GameObject);
				tempObstacle =tempObstaclesCount[q];
				// Removing the column keeps later obstacles of this wave in other columns, so
				// obstacleCount must not exceed the xpos entries.
				xpos.Remove(randomXPos);
				
				// z of 5 is tagged up and anything else down. No LeafOff call is scheduled in this
				// mode.
				if(randomZpos == 5f)
					tempObstacle.tag="UpObstacle";
				else
					tempObstacle.tag="DownObstacle";
			}
			break;
			
		case 3:
			
			// Ignores obstacleCount and always makes two passes. Each pass spawns a pair of slot-4
			// obstacles on opposite sides of one z row, an arrow for each, and a slot-7 ray at x 0
			// on that row.
			for(int q=0; q<2; q++){
				randomXPos =xpos[Random.Range(0,2)];
				randomZpos = correspondingZPos[Random.Range(0,correspondingZPos.Count)];
				
				float arrowXpos =0;
				if( randomXPos==-5f)
					arrowXpos =-3f;
				else
					arrowXpos=3f;
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(arrowXpos, 0.1f,randomZpos),Quaternion.identity) as GameObject);
				tempObstaclesCount.Add(Instantiate(obstacles[4],new Vector3(randomXPos, 0.3f,randomZpos),Quaternion.identity) as GameObject);
				
				
				// Flip to the opposite side: 5 becomes -5, and any other value becomes 5, with the
				// arrow moved to match. For example, a first obstacle at -5 puts the second at 5
				// with its arrow at 3.
				if(randomXPos==5f){
					randomXPos=-5f;
					arrowXpos =-3f;
				}
				else{
					randomXPos=5f;
					arrowXpos=3f;
				}
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(arrowXpos, 0.1f,randomZpos),Quaternion.identity) as GameObject);
				arrowtempobstacle=arrowObstaclesCount[q];
				Invoke("LeafOff",1.5f);
				
				laserlist.Add(Instantiate(obstacles[7],new Vector3(0f,0.3f,randomZpos),Quaternion.identity) as GameObject);
				lasertempobstacle=laserlist[q];
				tempObstaclesCount.Add(Instantiate(obstacles[4],new Vector3(randomXPos, 0.3f,randomZpos),Quaternion.identity) as GameObject);
				tempObstacle =tempObstaclesCount[q];
				// Removing the row makes the second pass pick a different z. No tags are set in
				// this mode.
				correspondingZPos.Remove(randomZpos);
				
			}
			break;
			
		case 4:
			
			// Mirrors mode 3 turned 90 degrees: two passes, each using one xpos column with
			// obstacles at z -5 and 5.
			for(int q=0; q<2; q++){
				randomXPos =xpos[Random.Range(0,xpos.Count)];
				randomZpos = correspondingZPos[Random.Range(0,2)];
				
				float arrowZpos =0;
				if( randomZpos==-5f)
					arrowZpos =-2.3f;
				else
					arrowZpos=2.3f;
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(randomXPos, 0.1f,arrowZpos),Quaternion.identity) as GameObject);
				tempObstaclesCount.Add(Instantiate(obstacles[4],new Vector3(randomXPos,0.3f,randomZpos),Quaternion.identity)as GameObject);
				
				
				// z 5 becomes -5 with the arrow at -2.3, and anything else becomes 5 with the
				// arrow at 2.3.
				if(randomZpos==5f){
					randomZpos=-5f;
					arrowZpos =-2.3f;
				}
				else{
					randomZpos=5f;
					arrowZpos=2.3f;
				}
				
				arrowObstaclesCount.Add(Instantiate(obstacles[6],new Vector3(randomXPos, 0.1f,arrowZpos),Quaternion.identity) as GameObject);
				arrowtempobstacle=arrowObstaclesCount[q];
				
				
				
				// The ray is centred at z 0 in the chosen column and turned 90 degrees about y,
				// unlike the unrotated ray of mode 3.
				laserlist.Add(Instantiate(obstacles[7],new Vector3(randomXPos, 0.3f,0f),Quaternion.Euler(0f,90f,0f))as GameObject);
				lasertempobstacle=laserlist[q];
				tempObstaclesCount.Add(Instantiate(obstacles[4],new Vector3(randomXPos,0.3f,randomZpos),Quaternion.identity)as GameObject);
				tempObstacle =tempObstaclesCount[q];
				xpos.Remove(randomXPos);
			}
			break;
			
		}
		
		
	}
	
	public void checkObstacleCount(){
		// A new wave is set up only when tempObstaclesCount holds no obstacles.
		if(tempObstaclesCount.Count ==0){
			
			if(obstacleType==4){
				// Int Random.Range excludes its top, so obstacle type 4 gets 3 or 4 and every
				// other type gets 1 or 2.
				randomObstacleCount= Random.Range(3,5);
			}
			else{
				randomObstacleCount=Random.Range(1,3);
			}
			
			loadXPos(randomObstacleCount);
			
			// The z list is rebuilt every wave because generateObstacles removes entries from it.
			CorrespondingZpos();
			
			if(gameState==Gamestates.INGAME_STATE  && iskilled==false){
				// The count passed is noOfObstacles, while randomObstacleCount goes only to
				// loadXPos here.
				generateObstacles(noOfObstacles);
				
			}
			
		}
	}
	
	/// <summary>
	/// Moves the menu player between jump positions.
	/// </summary>
	void UIFrogJump(){
		// Position at the start of this frame, compared below with the lerped x to choose a jump
		// direction.
		playerPosX1= Player1.transform.position.x;
		playerPosz1= Player1.transform.position.z;
		
		Base3.GetComponent<MeshRenderer>().enabled=false;
		Base4.GetComponent<MeshRenderer>().enabled=false;
		
		// Seconds left on a 5-second countdown, truncated toward zero, reach 1 once more than 3
		// seconds have passed. For example, 3.2 seconds gives (int)1.8 = 1, so a new target is
		// drawn about every 3 seconds.
		tempTime1= (int)(5f-(Time.time-currentTime));
		if(tempTime1<=1){
			UIjumppos =menuPlayerPosList[Random.Range(0,menuPlayerPosList.Count)];
			currentTime=Time.time;
			tempTime1=5;
			onceLoop1=false;
			// counter1 counts targets drawn, and movement below waits for the second draw.
			counter1++;
		}
		
		
		if(counter1>1 && UIjumppos!=Player1.transform.position){
			// Lerping by Time.deltaTime*5 covers a share of the remaining gap each frame, so the
			// player eases in instead of moving at constant speed.
			newdir_x1=Mathf.Lerp(Player1.transform.position.x, UIjumppos.x, Time.deltaTime*5);
			newdir_z1=Mathf.Lerp(Player1.transform.position.z, UIjumppos.z, Time.deltaTime*5);
			Player1.transform.position=new Vector3(newdir_x1, Player1.transform.position.y, newdir_z1);
			
		}
		// onceLoop1 lets the jump animation start only once per target. Direction comes from
		// whether this frame's step moved x left or right.
		if(newdir_x1 <playerPosX1 && onceLoop1==false){
			PlayerAnimation.Animation_State=PlayerAnimation.Game_States.LeftJump_State;
			onceLoop1=true;
		}else if(newdir_x1 >playerPosX1 && onceLoop1==false){
			PlayerAnimation.Animation_State=PlayerAnimation.Game_States.RightJump_State;
			onceLoop1=true;
		}
		
	}
	
	/// <summary>
	/// Called by name after a 1.5-second delay from modes 1 and 3 of generateObstacles. Leaves_L
	/// and Leaves_R must both carry a MeshRenderer.
	/// </summary>
	void LeafOff(){
		Leaves_L.GetComponent<MeshRenderer>().enabled=false;
		Leaves_R.GetComponent<MeshRenderer>().enabled=false;
	}
	
	
}
