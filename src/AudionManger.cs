/*
 * Plays music and sounds on one object that is made on first use and kept across loads, honouring
 * two off switches stored in PlayerPrefs. All music shares one looping source, so a new track
 * replaces the old one; each sound name gets a source of its own, so different sounds overlap.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudionManger : MonoBehaviour {

	private static AudionManger _inter;
	public static AudionManger inter{
		get{
			if(_inter==null)
			{
				GameObject obj=new GameObject();
				obj.name="AudionManger";
				obj.AddComponent<AudionManger>();
				DontDestroyOnLoad(obj);
				_inter=obj.GetComponent<AudionManger>();
			}
			return _inter;
		}
	}
	
	public static bool soundOff{
		get{
			// A missing key reads as 0, so sound starts out on.
			return PlayerPrefs.GetInt("SoundOff")==1;
		}
		set{
			PlayerPrefs.SetInt("SoundOff",value?1:0);
		}
	}
	
	public static bool musiceOff{
		get{
			return PlayerPrefs.GetInt("MusiceOff")==1;
		}
		set{
			PlayerPrefs.SetInt("MusiceOff",value?1:0);
			// Turning music off stops the current track; turning it back on plays nothing until
			// the next Play call.
			if(value)
			{
				inter.StopMusice();
			}
		}
	}
	
	//one source for the music, one for each sound
	Dictionary<string,AudioSource> sources=new Dictionary<string,AudioSource>();
	
	public void Play(string name)
	{
		Play(name,false,false);
	}
	
	public void Play(string name,bool isMusice)
	{
		Play(name,isMusice,false);
	}
	
	public void Play(string name,bool isMusice,bool isOnlyOne)
	{
		if(isMusice?musiceOff:soundOff)
		{
			return;
		}
		AudioClip clip=Resources.Load((isMusice?"Musice/":"Sound/")+name) as AudioClip;
		AudioSource source=GetSource(isMusice?"Musice":name);
		// Music already playing the same clip is left alone. A sound restarts from the beginning
		// unless isOnlyOne is set, in which case a copy that is still playing is kept.
		if(source.isPlaying&&source.clip==clip&&(isMusice||isOnlyOne))
		{
			return;
		}
		source.clip=clip;
		source.loop=isMusice;
		source.Play();
	}
	
	public void StopMusice()
	{
		GetSource("Musice").Stop();
	}
	
	AudioSource GetSource(string key)
	{
		if(!sources.ContainsKey(key))
		{
			sources.Add(key,gameObject.AddComponent<AudioSource>());
		}
		return sources[key];
	}
}
