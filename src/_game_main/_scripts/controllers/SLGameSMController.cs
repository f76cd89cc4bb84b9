/*
 * Runs a word-game round as a state machine. Initiate gives the logic controller the ChangeState
 * callback, builds the SLGameState machine and enters Initialize. The MonsterLove base class finds
 * each state's _Enter coroutine and _Exit method by name. Most enter methods pass the work to the
 * logic controller, and the short-lived states (rotate, hint, reset, shuffle) go back to their
 * wait state when they finish. Public input methods either pass tiles straight to the logic
 * controller or ask for a state change, and most of those requests are only accepted in SpellWait
 * or LinkWait.
 */
using UnityEngine;
using System.Collections;
using MonsterLove.StateMachine;

public class SLGameSMController : StateMachineBehaviour
{
    //components
    private SLGameLogicController _logicController;

    //components
    public SLGameLogicController logicController
	{
		// Finds the sibling SLGameLogicController on first use and caches it. While no controller
		// is found, the lookup runs again on every access and callers get null.
		get
		{
			if (_logicController == null) 
			{
				_logicController = GetComponent<SLGameLogicController>();
			}

			if (_logicController == null)
			{
				return null;
			}

			return _logicController;
		}
	}

    //state machine variables
    private bool _stateMachineInitiated = false;

	/// <summary>
	/// Casts the machine's current state to SLGameState. This depends on the
	/// Initialize&lt;SLGameState&gt; call made in Initiate.
	/// </summary>
	public SLGameState gameState
	{
		get { return (SLGameState)GetState(); }
	}
	
	//state machine methods
	public void Initiate()
	{
		//init controllers
		logicController.Initiate(ChangeState);
        
		//init state machine
		Initialize<SLGameState>();
		// The logic controller already holds ChangeState from the line above, so Initialize_Enter
		// can call logicController.Initialize on a controller that is able to request transitions.
		ChangeState(SLGameState.Initialize);

		//set state machine active
		_stateMachineInitiated = true;
	}

	/// <summary>
	/// Reports only the flag set in Initiate and cleared on entering Quit or Next, not the current
	/// state.
	/// </summary>
	public bool IsGameActive()
	{
		return _stateMachineInitiated;
	}

	/// <summary>
	/// Called at the start of each enter method and in GameOver_Exit. Its body is empty, so those
	/// calls do nothing.
	/// </summary>
	public void StateCheck()
	{
	}

	//init state
	protected virtual IEnumerator Initialize_Enter()
	{
		StateCheck();
        logicController.Initialize();
		yield return null;
	}
	protected virtual void Initialize_Exit()
	{
	}

    //spell state
	protected virtual IEnumerator SpellStart_Enter()
    {
		StateCheck();

        //start for each tile
		logicController.SpellStart();
		yield return null;
    }
	protected virtual void SpellStart_Exit()
    {
    }
    
	protected virtual IEnumerator SpellWait_Enter()
    {
		StateCheck();
		yield return null;
    }
	protected virtual void SpellWait_Exit()
    {
    }
    
	protected virtual IEnumerator SpellRotate_Enter()
    {
        StateCheck();

		SLAnalyticsManager.LogEvent ("rotate_spell");

        // Yields whatever Rotate returns before the state goes back to SpellWait.
        yield return logicController.spellGrid.Rotate();
        ChangeState(SLGameState.SpellWait);
    }
	protected virtual void SpellRotate_Exit()
    {
    }
    
	protected virtual IEnumerator SpellHint_Enter()
    {
		StateCheck();
        
		logicController.Hint();

		// Waits one frame after the hint, then returns to SpellWait.
		yield return null;
		ChangeState(SLGameState.SpellWait);
    }
	protected virtual void SpellHint_Exit()
    {
    }

	protected virtual IEnumerator SpellReset_Enter()
    {
		StateCheck();

		// Resets through the logic controller, then returns to SpellWait a frame later. LinkReset
		// follows the same pattern.
		logicController.Reset();

		yield return null;
		ChangeState(SLGameState.SpellWait);
    }
	protected virtual void SpellReset_Exit()
    {
    }

	protected virtual IEnumerator SpellProcess_Enter()
    {
		StateCheck();
		yield return null;
    }
	protected virtual void SpellProcess_Exit()
    {
    }
    
	protected virtual IEnumerator SpellCheck_Enter()
    {
		StateCheck();
		yield return null;
    }
	protected virtual void SpellCheck_Exit()
    {
    }
    
	protected virtual IEnumerator SpellEnd_Enter()
    {
		StateCheck();
         
        //wait for end animation complete
        yield return new WaitForSeconds(0.5f);		//wait for easeout animation time before letter change
        
		// Runs after the 0.5 second wait, then moves the round into the link phase.
		logicController.SpellEnd();

		ChangeState(SLGameState.LinkStart);
    }
	protected virtual void SpellEnd_Exit()
    {
    }

    //link state
	protected virtual IEnumerator LinkStart_Enter()
    {
		StateCheck();

		// Waits one frame before the logic controller starts the link phase.
		yield return null;
		logicController.LinkStart();

		ChangeState(SLGameState.LinkWait);
    }

	protected virtual void LinkStart_Exit()
    {
    }

	protected virtual IEnumerator LinkWait_Enter()
    {
		StateCheck();
		yield return null;
    }
	protected virtual void LinkWait_Exit()
    {
    }

	protected virtual IEnumerator LinkShuffle_Enter()
    {
        StateCheck();

		SLAnalyticsManager.LogEvent ("shuffle_link");

        // Yields the result of Shuffle before returning to LinkWait.
        yield return logicController.linkPool.Shuffle();
        ChangeState(SLGameState.LinkWait);
    }
	protected virtual void LinkShuffle_Exit()
    {
    }
    
	protected virtual IEnumerator LinkHint_Enter()
    {
		StateCheck();

		logicController.Hint();

		yield return null;
		ChangeState(SLGameState.LinkWait);
    }
	protected virtual void LinkHint_Exit()
    {
    }

	protected virtual IEnumerator LinkReset_Enter()
    {
		StateCheck();

		logicController.Reset();

		yield return null;
		ChangeState(SLGameState.LinkWait);
    }
	protected virtual void LinkReset_Exit()
    {
    }

	protected virtual IEnumerator LinkProcess_Enter()
    {
		StateCheck();
        yield return null;
    }
	protected virtual void LinkProcess_Exit()
    {
    }

    protected virtual IEnumerator LinkEnd_Enter()
    {
        StateCheck();
        yield return new WaitForSeconds(0.5f);
        // No ChangeState follows this call, so the machine stays in LinkEnd after the logic runs.
        logicController.LinkEnd();
    }
    
	protected virtual void LinkEnd_Exit()
    {
    }

    protected virtual IEnumerator GameOver_Enter()
    {
        StateCheck();
        logicController.GameOver_Enter();
        yield return null;
    }

	protected virtual void GameOver_Exit()
    {
        // Unlike most exit methods, this one also calls into the logic controller, so leaving
        // GameOver has its own logic step.
        StateCheck();
        logicController.GameOver_Exit();
    }

    protected virtual IEnumerator Quit_Enter()
    {
        StateCheck();
        logicController.Quit();
        // Clearing the flag makes IsGameActive return false once Quit has been entered.
        _stateMachineInitiated = false;
        yield return null;
    }
    
    protected virtual void Quit_Exit()
    {
    }

	protected virtual IEnumerator Next_Enter()
    {
        StateCheck();
        // The flag is cleared before logicController.Next runs, which is the reverse of the order
        // in Quit_Enter.
        _stateMachineInitiated = false;
        logicController.Next();
        yield return null;
    }

    protected virtual void Next_Exit()
    {
    }
    //============================================================ RESPOND INPUT METHODS ============================================================
    
    public void Process(SLSpellGridTile tile)
    {
        // Tile input is passed on whatever the current state is. Any state check is left to the
        // logic controller.
        logicController.Process(tile);
    }

    public void Process(SLLinkAnswerTile tile)
    {
        logicController.Process(tile);
    }

    public void Process(SLLinkPoolTile tile)
    {
        logicController.Process(tile);
    }
    
    public void CheckWord()
    {
        logicController.CheckWord();
    }

    public void Quit()
    {
        // Quit is only accepted from SpellWait or LinkWait, so a request during a rotate, shuffle
        // or end sequence is dropped.
        if (gameState == SLGameState.SpellWait || gameState == SLGameState.LinkWait)
        {
            ChangeState(SLGameState.Quit);
        }
    }

	public void SpellHint()
	{
		// Accepted only in SpellWait. Because SpellHint leaves that state until it returns,
		// repeated requests cannot stack.
		if (gameState == SLGameState.SpellWait)
		{
			ChangeState(SLGameState.SpellHint);
		}
	}
	public void SpellRotate()
	{
        if (gameState == SLGameState.SpellWait)
        {
            ChangeState(SLGameState.SpellRotate);
        }
	}
	public void SpellReset()
	{
        if (gameState == SLGameState.SpellWait)
        {
            ChangeState(SLGameState.SpellReset);
        }
	}
	
    public void LinkHint()
	{
		if (gameState == SLGameState.LinkWait)
		{
			ChangeState(SLGameState.LinkHint);
		}
	}
	public void LinkShuffle()
	{
        if (gameState == SLGameState.LinkWait)
        {
            ChangeState(SLGameState.LinkShuffle);
        }
	}
	public void LinkReset()
	{
        if (gameState == SLGameState.LinkWait)
        {
            ChangeState(SLGameState.LinkReset);
        }
	}

    public void Next()
    {
        // Unlike the other request methods, Next has no state guard.
        ChangeState(SLGameState.Next);
    }
}
