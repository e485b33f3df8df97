/*
 * Spawns enemies once when the scene starts. Start reads the saved level, Span_Enemy_Start picks
 * how many of each of four prefabs that level gets, and Span_Enemy_5 instantiates those counts at
 * random ground positions. The four Genret_ counts are the only state the two methods share, so
 * they must be set before Span_Enemy_5 runs.
 */
using UnityEngine;

public class Span_Enemy : MonoBehaviour {

	public GameObject Terrorist_1;
	public GameObject Terrorist_2;
	public GameObject Terrorist_3;
	public GameObject Terrorist_4;

	/// <summary>
	/// How many copies of the matching Terrorist prefab Span_Enemy_5 creates. Being public, any
	/// Inspector value is overwritten in Start.
	/// </summary>
	public int Genret_Terrorist_1;
	public int Genret_Terrorist_2;
	public int Genret_Terrorist_3;
	public int Genret_Terrorist_4;

	public int CorenetLevel;

	

	void Start () 
	{
		// Counts start at zero. A level outside 1 to 30, including an unset Level key that reads
		// as 0, matches no band below, so Span_Enemy_5 is never called and nothing spawns.
		Genret_Terrorist_1=0;Genret_Terrorist_2=0;Genret_Terrorist_3=0;Genret_Terrorist_4=0;
		CorenetLevel= PlayerPrefs.GetInt("Level");
		Span_Enemy_Start ();
	
	}
	

	void Upddate () 
	{
	
	}

	void Span_Enemy_Start()
	{
		// Levels come in bands of five, and each band sets the four counts and then spawns. For
		// example, level 12 falls in the 11 to 15 band and yields 1 + 2 + 2 + 2 = 7 enemies.
		if(CorenetLevel==1|| CorenetLevel==2|| CorenetLevel==3|| CorenetLevel==4|| CorenetLevel==5)
		{
			Genret_Terrorist_1=2;
			Genret_Terrorist_2=1;
			Genret_Terrorist_3=1;
			Genret_Terrorist_4=1;
			Span_Enemy_5();
		}
		else if( CorenetLevel==6|| CorenetLevel==7|| CorenetLevel==8|| CorenetLevel==9|| CorenetLevel==10)
		{
			Genret_Terrorist_1=1;
			Genret_Terrorist_2=1;
			Genret_Terrorist_3=2;
			Genret_Terrorist_4=2;
			Span_Enemy_5();
		}
		else if( CorenetLevel==11|| CorenetLevel==12|| CorenetLevel==13|| CorenetLevel==14|| CorenetLevel==15)
		{
			Genret_Terrorist_1=1;
			Genret_Terrorist_2=2;
			Genret_Terrorist_3=2;
			Genret_Terrorist_4=2;
			Span_Enemy_5();
		}
		else if( CorenetLevel==16|| CorenetLevel==17|| CorenetLevel==18|| CorenetLevel==19|| CorenetLevel==20)
		{
			Genret_Terrorist_1=2;
			Genret_Terrorist_2=2;
			Genret_Terrorist_3=2;
			Genret_Terrorist_4=2;
			Span_Enemy_5();
		}	
		else if( CorenetLevel==21|| CorenetLevel==22|| CorenetLevel==23|| CorenetLevel==24|| CorenetLevel==25)
		{
			Genret_Terrorist_1=2;
			Genret_Terrorist_2=2;
			Genret_Terrorist_3=3;
			Genret_Terrorist_4=2;
			Span_Enemy_5();
		}
		else if( CorenetLevel==26|| CorenetLevel==27|| CorenetLevel==28|| CorenetLevel==29|| CorenetLevel==30)
		{
			Genret_Terrorist_1=3;
			Genret_Terrorist_2=2;
			Genret_Terrorist_3=2;
			Genret_Terrorist_4=3;
			Span_Enemy_5();
		}


	}



	public void Span_Enemy_5()
	{
		// Each enemy gets its own random spot, with x between -10 and 10 and z between -25 and 7,
		// at a fixed height of -1.2 and no rotation. Positions are not checked against each other,
		// so enemies can overlap.
		for(int i=0;i < Genret_Terrorist_1; i++)
		{
			float xPos1 = Random.Range(10f, -10f);
			float zPos1 = Random.Range(7f, -25f);
			Instantiate(Terrorist_1, new Vector3(xPos1, -1.2f, zPos1),Quaternion.identity);

		}

		for(int i=0;i < Genret_Terrorist_2; i++)
		{
			float xPos2 = Random.Range(10f, -10f);
			float zPos2 = Random.Range(7f, -25f);
			Instantiate(Terrorist_2, new Vector3(xPos2, -1.2f, zPos2),Quaternion.identity);

		}

		for(int i=0;i < Genret_Terrorist_3; i++)
		{
			float xPos3 = Random.Range(10f, -10f);
			float zPos3 = Random.Range(7f, -25f);
			Instantiate(Terrorist_3, new Vector3(xPos3, -1.2f, zPos3),Quaternion.identity);

		}

		for(int i=0;i < Genret_Terrorist_4; i++)
		{
			float xPos4 = Random.Range(10f, -10f);
			float zPos4 = Random.Range(7f, -25f);
			Instantiate(Terrorist_4, new Vector3(xPos4, -1.2f, zPos4),Quaternion.identity);

		}

	}


}
