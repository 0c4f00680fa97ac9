// Plays Unity's part: builds the scene, wakes and starts its objects and runs ten frames, then adds or
// subtracts each further number from the coin total.
// Usage: dotnet run --project example -- OBSTACLE_X OBSTACLE_Z [COINS...]
using System;
using UnityEngine;
using UnityEngine.UI;

GameObject menu = new GameObject("menu");
menu.AddComponent<MainMenu>().AmountText = menu.AddComponent<Text>();
totalCoins coins = new GameObject("coins").AddComponent<totalCoins>();
GameObject agent = new GameObject("agent");
agent.AddComponent<obstacleavoid>();
agent.AddComponent<SWS.splineMove>().speed = 1;
SphereCollider obstacle = new GameObject("obstacle").AddComponent<SphereCollider>();
obstacle.radius = 1;
obstacle.transform.localPosition = new Vector3(float.Parse(args[0]), 0, float.Parse(args[1]));
GameObject[] scene = { menu, coins.gameObject, agent, obstacle.gameObject };

foreach (GameObject gameObject in scene)
	gameObject.SendMessage("Start");
Console.WriteLine("coins shown: " + MainMenu.instance.AmountText.text);
for (int frame = 1; frame <= 10; frame++)
{
	foreach (GameObject gameObject in scene)
		gameObject.SendMessage("Update");
	Console.WriteLine($"frame {frame}: agent z = {agent.transform.position.z}");
}
foreach (string arg in args[2..])
{
	int amount = int.Parse(arg);
	if (amount >= 0)
		coins.AddAmount(amount);
	else
		coins.SubtractAmount(-amount);
	Console.WriteLine($"{arg}: coins shown: {MainMenu.instance.AmountText.text}");
}
