// Stand-ins for the third-party Unity plug-ins and the platform SDK: each lives in its own folder here.
