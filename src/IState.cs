/// <summary>
/// A state of a StateMachine: entered, executed every update, then exited.
/// </summary>
public interface IState<T>
{
	void Enter (T obj);
	void Execute (T obj);
	void Exit (T obj);
}
