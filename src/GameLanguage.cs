/*
 * Returns UI text by Languages value: Chinese when the system language is Chinese and English
 * otherwise, indexing both arrays by the enum's number.
 */
using UnityEngine;

public class GameLanguage {

	//in the order of Languages
	static string[] english={"Score","Purchase successful!","Not enough gold!","This car is locked!"};
	static string[] chinese={"分数","购买成功！","金币不足！","这辆车还没有解锁！"};
	
	public static string GetText(Languages languages)
	{
		if(Application.systemLanguage==SystemLanguage.Chinese)
		{
			return chinese[(int)languages];
		}
		return english[(int)languages];
	}
}
