// Plays Unity's part: one scene, its frames and a check per job.
using System;
using UnityEngine;

int passed = 0, failed = 0;
// Counts and prints each result; the failure count decides the exit code at the end.
void Check(bool ok, string job)
{
	if (ok) passed++; else failed++;
	Console.WriteLine((ok ? "ok: " : "FAILED: ") + job);
}

GameObject player = new("Player"), behind = new("Enemy"), ahead = new("Enemy");
// Enemies sit at x 10 and 30; once the player moves to 16, the first is 6 behind, past the 5
// limit, and the second is ahead.
behind.transform.position.x = 10;
ahead.transform.position.x = 30;
behind.AddComponent<Despawn>();
ahead.AddComponent<Despawn>();
// This first frame runs each Despawn's Start before the player moves.
GameObject.Tick(1);
player.transform.position.x = 16;
GameObject.Tick(2);
Check(!behind.activeSelf && ahead.activeSelf, "an enemy over 5 behind the player is despawned");
// Restart hands the level name to each restartMe subscriber; the enemy still active must then be
// gone.
GameManagerSingle.Restart("Level");
Check(!ahead.activeSelf, "a restart despawns every enemy");

GameObject a = new("A"), b = new("B"), zone = new("Zone");
zone.AddComponent<DesactivadorPrefab>().objetos = new[] { a, b };
// Calls the trigger handler directly with the rock's collider in place of a physics event.
zone.SendMessage("OnTriggerEnter2D", new GameObject("Rock").AddComponent<Collider2D>());
Check(!a.activeSelf && !b.activeSelf, "a collider in the zone switches off both objects");

GameObject effect = new("Effect"), sparks = new("Sparks");
EffectSettings settings = effect.AddComponent<EffectSettings>();
sparks.transform.parent = effect.transform;
ParticleSystem ps = sparks.AddComponent<ParticleSystem>();
sparks.AddComponent<FadeInOutParticles>();
GameObject.Tick(1);
settings.IsVisible = false;
GameObject.Tick(1);
// Read between frames, because turning visibility back on would hide whether the particles had
// stopped.
bool stopped = !ps.isPlaying && !ps.enableEmission;
settings.IsVisible = true;
GameObject.Tick(1);
Check(stopped && ps.isPlaying && ps.enableEmission, "the effect's particles stop and play with IsVisible");

GameObject button = new("Close");
AudioSource sound = button.AddComponent<AudioSource>();
Animator anim = button.AddComponent<Animator>();
button.AddComponent<ExitRestartMenu>().anim = anim;
// Stands for a click on the button.
button.SendMessage("OnMouseDown");
Check(sound.isPlaying && anim.trigger == "CloseRestart" && PluginInitializer.banner.shown, "the close button's click");

Console.WriteLine($"{passed} passed, {failed} failed");
return failed > 0 ? 1 : 0;
