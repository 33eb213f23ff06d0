/// <summary>
/// Generic state machine that drives an owner object of type T through IState&lt;T&gt; objects. On
/// each Update, both the global state and the current state run Execute. ChangeState calls Exit on
/// the old state and Enter on the new one, and remembers the old state for RevertToPreviousState.
/// The constructor enters the global state before the initial state.
/// </summary>
public class StateMachine<T> {
    private IState<T> currentState;    
    private IState<T> globalState;
    private IState<T> previousState;        
    private T obj;

    public StateMachine(IState<T> iState, IState<T> gState, T currentObj) {
        obj = currentObj;
        currentState = iState;
        globalState = gState;
        
        globalState.Enter(currentObj);
        currentState.Enter(currentObj);
    }
    
    public IState<T> CurrentState {
        get { return currentState; }
        set { currentState = value; }
    }
    
    public IState<T> GlobalState {
        get { return globalState; }
        set { globalState = value; }
    }

    public IState<T> PreviousState {
        get { return previousState; }
        set { previousState = value; }
    }

    public void ChangeState(IState<T> state) {
        // The old state is saved before Exit, so two reverts in a row bounce between the same two
        // states.
        previousState = currentState;
        currentState.Exit(obj);
        currentState = state;
        currentState.Enter(obj);
    }

    public void RevertToPreviousState() {
        ChangeState(previousState);
    }

    public bool InState(IState<T> type) {
        // Interface types compare by reference, so this tests for that exact state object.
        if (currentState == type)
            return true;
        return false;
    }

    public void Update() {
        if (globalState != null)
            globalState.Execute(obj);

        if (currentState != null)
            currentState.Execute(obj);
    }
}
