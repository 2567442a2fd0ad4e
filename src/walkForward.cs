/*
 * An empty animator state behaviour that adds nothing to StateMachineBehaviour.
 */
using UnityEngine;

public class walkForward : StateMachineBehaviour
{
}
