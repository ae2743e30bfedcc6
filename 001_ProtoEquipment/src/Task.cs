/*
 * Wraps a TaskManager.TaskState so callers can start, stop, pause and unpause a coroutine, and
 * forwards its Finished event with the manual flag. The constructor starts the coroutine unless
 * autoStart is false.
 */
using System.Collections;

public class Task
{
	TaskManager.TaskState task;
	public Task(IEnumerator c, bool autoStart = true)
	{
		task = TaskManager.CreateTask(c);
		task.Finished += TaskFinished;
		if (autoStart)
			Start();
	}

	public bool Running
	{
		get { return task.Running; }
	}

	public bool Paused
	{
		get { return task.Paused; }
	}

	public delegate void FinishedHandler(bool manual);
	public event FinishedHandler Finished;

	public void Start() { task.Start(); }

	public void Stop() { task.Stop(); }

	public void Pause() { task.Pause(); }

	public void Unpause() { task.Unpause(); }


	void TaskFinished(bool manual)
	{
		if (Finished != null)
			Finished(manual);
	}

}
