/*
 * Turns this object every frame to face one entry of the inspector-filled point array. The entry
 * is chosen from three values read from GameManager.Instance: i_CurrentLevel, i and arrowcount.
 * point[0] and point[1] are shared by all twelve levels, while each level owns its own run of
 * consecutive indices, so together the levels use indices 0 through 58. The choice is a nested
 * if/else chain with no default. Any level, i or arrowcount value that no branch names leaves the
 * rotation where an earlier frame put it. Nothing is cached, so the arrow follows a moving target
 * and reacts in the same frame the manager's values change.
 */
using UnityEngine;

/// <summary>
/// Keeps no selection state of its own; level, i and arrowcount are read fresh from the GameManager
/// singleton on each Update.
/// </summary>
public class ArrowLookAt : MonoBehaviour {

	/// <summary>
	/// Targets looked up by the branches below. Its length must cover the highest index the current
	/// level can reach, which is 58 for level 12, or the lookup throws IndexOutOfRangeException. An
	/// index is only read when its branch is taken, so entries a level never reaches are not
	/// touched while that level runs.
	/// </summary>
	public GameObject[] point;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		// Levels 1 to 4 share one shape. With i == 1 the arrow always aims at point[0]. With i ==
		// 2 it steps through the level's own indices by arrowcount and finishes on point[1].
		if (GameManager.Instance.i_CurrentLevel == 1) {
			if (GameManager.Instance.i == 1) {
				// LookAt with a Transform turns this object's local +Z axis toward that
				// transform's position, using world up, so the arrow model has to point along its
				// local Z.
				this.gameObject.transform.LookAt (point [0].transform);
			} else if (GameManager.Instance.i == 2) {
				// Level 1 has no private indices: arrowcount 0 aims at point[0] and arrowcount 1
				// at point[1]. Arrowcount 2 or more matches nothing, so the arrow keeps its last
				// facing.
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [0].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 2) {
			// Level 2 maps its private run as index = arrowcount + 2, so arrowcount 0 gives
			// point[2] and arrowcount 1 gives point[3]. Arrowcount 2 is its last step and returns
			// to the shared point[1].
			if (GameManager.Instance.i == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
			} else if (GameManager.Instance.i == 2) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [2].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [3].transform);
				} else if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 3) {
			if (GameManager.Instance.i == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
			} else if (GameManager.Instance.i == 2) {
				// Level 3's private run is point[4] to point[7], with index = arrowcount + 4; for
				// example, arrowcount 3 gives point[7]. Arrowcount 4 goes to point[1].
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [4].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [5].transform);
				} else if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [6].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [7].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 4) {
			if (GameManager.Instance.i == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
			} else if (GameManager.Instance.i == 2) {
				// Level 4 uses point[8] to point[13] for arrowcount 0 to 5 (index = arrowcount +
				// 8), then point[1] at arrowcount 6.
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [8].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [9].transform);
				} else if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [10].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [11].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [12].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [13].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [1].transform);
				}

			}
		} else if (GameManager.Instance.i_CurrentLevel == 5) {
			// From level 5 on the shape changes. With i == 1 the arrow first aims at point[1]
			// (arrowcount 0) and then at point[0] (arrowcount 1). With i == 2 the private run
			// starts at arrowcount 2 rather than 0. As a result, i == 2 with arrowcount 0 or 1, or
			// i == 1 with arrowcount 2 or more, matches no branch and the arrow holds its previous
			// facing.
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 5 maps arrowcount 2 and 3 to point[14] and point[15] (index = arrowcount +
				// 12), and arrowcount 4 finishes on point[1].
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [14].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [15].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 6) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 6 uses index = arrowcount + 14, giving point[16] to point[18] for
				// arrowcount 2 to 4, then point[1] at arrowcount 5.
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [16].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [17].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [18].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [1].transform);
				}

			}
		} else if (GameManager.Instance.i_CurrentLevel == 7) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 7 uses index = arrowcount + 17, so arrowcount 2 gives point[19] through
				// arrowcount 5 giving point[22]; arrowcount 6 gives point[1].
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [19].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [20].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [21].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [22].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 8) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 8 uses index = arrowcount + 21: point[23] to point[27] for arrowcount 2 to
				// 6, then point[1] at 7.
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [23].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [24].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [25].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [26].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [27].transform);
				} else if (GameManager.Instance.arrowcount == 7) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 9) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 9 uses index = arrowcount + 26: point[28] to point[33] for arrowcount 2 to
				// 7, then point[1] at 8.
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [28].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [29].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [30].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [31].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [32].transform);
				} else if (GameManager.Instance.arrowcount == 7) {
				this.gameObject.transform.LookAt (point [33].transform);
				} else if (GameManager.Instance.arrowcount == 8) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 10) {

			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 10 uses index = arrowcount + 32: point[34] to point[40] for arrowcount 2
				// to 8, then point[1] at 9.
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [34].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [35].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [36].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [37].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [38].transform);
				} else if (GameManager.Instance.arrowcount == 7) {
				this.gameObject.transform.LookAt (point [39].transform);
				} else if (GameManager.Instance.arrowcount == 8) {
				this.gameObject.transform.LookAt (point [40].transform);
				} else if (GameManager.Instance.arrowcount == 9) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 11) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 11 uses index = arrowcount + 39: point[41] to point[48] for arrowcount 2
				// to 9, then point[1] at 10.
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [41].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [42].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [43].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [44].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [45].transform);
				} else if (GameManager.Instance.arrowcount == 7) {
				this.gameObject.transform.LookAt (point [46].transform);
				} else if (GameManager.Instance.arrowcount == 8) {
				this.gameObject.transform.LookAt (point [47].transform);
				} else if (GameManager.Instance.arrowcount == 9) {
				this.gameObject.transform.LookAt (point [48].transform);
				} else if (GameManager.Instance.arrowcount == 10) {
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		} else if (GameManager.Instance.i_CurrentLevel == 12) {
			if (GameManager.Instance.i == 1) {
				if (GameManager.Instance.arrowcount == 0) {
				this.gameObject.transform.LookAt (point [1].transform);
				} else if (GameManager.Instance.arrowcount == 1) {
				this.gameObject.transform.LookAt (point [0].transform);
				}
			} else if (GameManager.Instance.i == 2) {
				// Level 12 has the longest run and sets the minimum array length. index =
				// arrowcount + 47 gives point[49] to point[58] for arrowcount 2 to 11, so point
				// needs at least 59 entries. Arrowcount 12 returns to point[1].
				if (GameManager.Instance.arrowcount == 2) {
				this.gameObject.transform.LookAt (point [49].transform);
				} else if (GameManager.Instance.arrowcount == 3) {
				this.gameObject.transform.LookAt (point [50].transform);
				} else if (GameManager.Instance.arrowcount == 4) {
				this.gameObject.transform.LookAt (point [51].transform);
				} else if (GameManager.Instance.arrowcount == 5) {
				this.gameObject.transform.LookAt (point [52].transform);
				} else if (GameManager.Instance.arrowcount == 6) {
				this.gameObject.transform.LookAt (point [53].transform);
				} else if (GameManager.Instance.arrowcount == 7) {
				this.gameObject.transform.LookAt (point [54].transform);
				} else if (GameManager.Instance.arrowcount == 8) {
				this.gameObject.transform.LookAt (point [55].transform);
				} else if (GameManager.Instance.arrowcount == 9) {
				this.gameObject.transform.LookAt (point [56].transform);
				} else if (GameManager.Instance.arrowcount == 10) {
				this.gameObject.transform.LookAt (point [57].transform);
				} else if (GameManager.Instance.arrowcount == 11) {
				this.gameObject.transform.LookAt (point [58].transform);
				} else if (GameManager.Instance.arrowcount == 12) {
				// Every level ends on the shared point[1], and no private run uses index 0 or 1.
				// Inserting targets into the array shifts every later level's run, so the literal
				// indices in these branches must be moved to match.
				this.gameObject.transform.LookAt (point [1].transform);
				}
			}
		}
	
	}
}
