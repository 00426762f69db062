-- The dance script that DanceManager runs (game/dance), in its plainest form: it keeps the song's
-- dance script name and the dancers, and when the song plays it starts the game through
-- DanceManager's StartGameActionCallLua. The songs' dance moves, face animations and camera paths
-- are not in the tree, so it lists none of them.
local dance = { actors = {} }

function dance:Init(name)
    self.name = name
    self.actors = {}
    self.playing = false
end

function dance:AddActor(actor)
    self.actors[actor] = true
end

-- DanceManager has already handed each of them to AddActor.
function dance:AddActors(actors)
    for _, actor in ipairs(actors) do
        self.actors[actor] = true
    end
end

function dance:GetAllAnimIds()
    return {}
end

function dance:GetAllFaceAnimIds()
    return {}
end

function dance:GetAllCameraNames()
    return {}
end

function dance:Play()
    self.playing = true
    self.go:SendMessage("StartGameActionCallLua")
end

function dance:Stop()
    self.playing = false
end

return dance
