/*
 * Holds a new character's female flag and the motivation, sanity and logic scores passed to the
 * constructor.
 */
using UnityEngine;

public class PlayerStatsClass
{
	public bool female;
    public int motivation;
    public int sanity;
    public int logic;  
    public PlayerStatsClass(bool female, int motivation, int sanity, int logic)
	{
        
        this.female = female;
		this.motivation = motivation;
		this.sanity = sanity;
        this.logic = logic;

	}
}
